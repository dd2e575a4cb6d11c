/*
 * Fetches a receipt's report template from the service, loads it into a new text control and
 * prints it under the report's title, returning false if any step throws.
 */
using System;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    class Notices {
        static TXTextControl.TextControl _tx;

        public static Boolean PrintReceipt(Guid TranID, Guid ReceiptID) {
            try {
                _tx = new TXTextControl.TextControl();
                ESTServices._Report report = App.estClient.GetReportTemplate(ReceiptID, App.RegistrationAuthorization);

                // The template bytes are read in the control's internal format.
                _tx.Load(report.ReportTemplate, TXTextControl.BinaryStreamType.InternalFormat);
                _tx.Print(report.Title);

                _tx.Dispose();
                _tx = null;
                report = null;
            } catch {
                return false;
            }

            return true;


        }
    }
}
