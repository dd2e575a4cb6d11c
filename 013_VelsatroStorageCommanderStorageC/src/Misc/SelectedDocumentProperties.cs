/*
 * Carries the document name and notice type that PrinterSelection displays, with the notice type
 * defaulting to Letter.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc
{
    public class SelectedDocumentProperties
    {
        public string DocumentName { get; set; }
        public EnumNoticeType NoticeType { get; set; } = EnumNoticeType.Letter; // Letter is default
    }
}
