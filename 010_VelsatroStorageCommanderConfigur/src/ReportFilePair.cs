/*
 * Pairs a report's name, id and its own file name with a file name, exposing whether the two file
 * names match and a settable Update flag that starts out equal to that match.
 */
using System;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public class ReportFilePair
    {
        #region Members

        private string _file;
        private string _report;
        private string _reportFile;
        private Guid _reportId;
        private bool _update;

        #endregion

        #region Properties

        public string FileName
        {
            get { return this._file; }
            set { this._file = value; }
        }

        public bool IsMatch
        {
            // Uses string equality, which is ordinal and case-sensitive, so "a.rpt" and "A.rpt" do
            // not match, while two null names do.
            get { return (this._file == this._reportFile); }
        }

        public string ReportFile
        {
            get { return this._reportFile; }
            set { this._reportFile = value; }
        }

        public Guid ReportId
        {
            get { return this._reportId; }
            set { this._reportId = value; }
        }

        public string ReportName
        {
            get { return this._report; }
            set { this._report = value; }
        }

        public bool Update
        {
            get { return this._update; }
            set { this._update = value; }
        }

        #endregion

        #region Constructor

        public ReportFilePair(string report, string file, Guid id, string reportFilename)
        {
            this._report = report;
            this._file = file;
            this._reportId = id;
            this._reportFile = reportFilename;
            // Update is taken from IsMatch only once here, so later changes to FileName or
            // ReportFile leave Update unchanged.
            this._update = this.IsMatch;
        } 

        #endregion
    }
}
