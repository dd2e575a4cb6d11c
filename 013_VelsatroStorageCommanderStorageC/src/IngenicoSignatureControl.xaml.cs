/*
 * Captures a customer's signature on an Ingenico terminal and keeps it as a byte array in
 * signature. Init must run before any capture: it creates the ActiveX signature display and hosts
 * it in formsHost, and UnInit releases both. DisplayForm shows the signature form with a centred
 * title and enables signature and form events; SetAsActive routes both event kinds to one handler.
 * On a confirm key the handler checks for signature data, and only when some exists calls
 * GetSignatureData to convert it into an image buffer before clearing the terminal's input.
 */
using AxENFORMSIGDISPLAYLib;
using Velsatro.Ingenico;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class IngenicoSignatureControl : UserControl
    {
        public static readonly DependencyProperty DisplayItemsProperty = DependencyProperty.Register("DisplayItems", typeof(System.Collections.Generic.List<string>), typeof(IngenicoSignatureControl));
        public static readonly DependencyProperty IngenicoReadyProperty = DependencyProperty.Register("IngenicoReady", typeof(bool), typeof(IngenicoSignatureControl), new PropertyMetadata(true));

        /// <summary>
        /// Stays null until a signature is converted; a failed conversion leaves the previous value
        /// in place.
        /// </summary>
        public byte[] signature;
        /// <summary>
        /// Created in Init and used by GetSignatureData to turn raw terminal data into an image.
        /// </summary>
        private AxENFormSigDisplay sigDisplay;

        public System.Collections.Generic.List<string> DisplayItems
        {
            get
            {
                return (System.Collections.Generic.List<string>)this.GetValue(DisplayItemsProperty);
            }
            set
            {
                this.SetValue(DisplayItemsProperty, value);
            }
        }

        public bool IngenicoReady
        {
            get
            {
                return (bool)this.GetValue(IngenicoReadyProperty);
            }
            set
            {
                this.SetValue(IngenicoReadyProperty, value);
            }
        }

        public IngenicoSignatureControl()
        {
            InitializeComponent();
        }

        public void DisplayForm()
        {
            this.textStatus.Text = "Waiting For Customer...";
            this.textStatus.Foreground = Brushes.Black;
            var formName = "Contract Signature";
            App.Ing.EnableSigcapDataEvents(true);
            if (App.Ing.DisplaySignatureForm(38, App.Ing.GetFormName("Sign")))
            {
                App.Ing.SetFontTypeface(13);
                // Centres the title on the top row: with FormColumns 40 and the 18-character
                // title, it starts at column (40 - 18) / 2 = 11.
                App.Ing.DisplayTextAt(0, (App.Ing.FormColumns - formName.Length) / 2, formName);
                App.Ing.EnableFormDataEvents(true);
            }
        }

        public void Init()
        {
            this.sigDisplay = new AxENFormSigDisplay();
            this.formsHost.Child = this.sigDisplay;
        }

        public void SetAsActive()
        {
            App.Ing.FormDataEvent += new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
            // Signature events go to the same key handler, so both kinds of event are switched on
            // their key value.
            App.Ing.SigcapDataEvent += new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
        }

        public void SetAsNotActive()
        {
            App.Ing.FormDataEvent -= new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
            App.Ing.SigcapDataEvent -= new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
        }

        public void UnInit()
        {
            // The hosted control is detached from formsHost before either is disposed.
            if (this.formsHost != null)
            {
                this.formsHost.Child = null;
                this.formsHost.Dispose();
                if (this.sigDisplay != null)
                {
                    this.sigDisplay.Dispose();
                    this.sigDisplay = null;
                }
            }
        }

        /// <summary>
        /// Queries the signature box again, loads the raw data into the display control and renders
        /// it as a 224 by 112 image buffer string. That string is encoded as UTF-16 and then
        /// converted to code page 1252, a single-byte code page, giving one byte per character in
        /// signature. Any failure is logged and signature is not changed.
        /// </summary>
        private void GetSignatureData()
        {
            try
            {
                App.Ing.QuerySignatureBoxData();

                this.sigDisplay.SetOPOSBCNIBBLESignatureData(App.Ing.FormRawData);
                string myString = this.sigDisplay.ConvertSignatureToImageBuffer(1, 224, 112, false);
                System.Text.Encoding oUnicodeEncoding = System.Text.Encoding.Unicode;
                System.Text.Encoding oTargetEncoding = System.Text.Encoding.GetEncoding(1252);
                byte[] bytBuffer = oUnicodeEncoding.GetBytes(myString);
                this.signature = System.Text.Encoding.Convert(oUnicodeEncoding, oTargetEncoding, bytBuffer);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        private void Ing_FormDataEvent(object o, Velsatro.Ingenico.IngenicoEventArgs e)
        {
            switch (e.nKeyValue)
            {
                case (int)Ingenico.Ingenico.KEYNUMBER.ENTER:
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT1:
                    App.Ing.QuerySignatureBoxData();
                    // An empty box means no signature; the handler returns without capturing
                    // anything or clearing the terminal input.
                    if (App.Ing.FormRawData.Length == 0)
                    {
                        this.textStatus.Text = "The customer did not provide a signature.";
                        this.textStatus.Foreground = Brushes.Red;
                        return;
                    }
                    else
                    {
                        this.textStatus.Text = "Customer Confirmed";
                        this.textStatus.Foreground = Brushes.Green;
                        GetSignatureData();
                        // Input is cleared only after the signature has been copied.
                        App.Ing.ClearInput();
                    }
                    break;
                case (int)Ingenico.Ingenico.KEYNUMBER.CANCEL:
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT2:
                    this.textStatus.Text = "Customer Declined";
                    this.textStatus.Foreground = Brushes.Red;
                    break;
            }
        }
    }
}
