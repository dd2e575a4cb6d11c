// Stand-in for the Crystal Reports runtime's shared types (CrystalDecisions.Shared), which no
// registry serves. It holds only what 013 uses: the export formats its report printing and
// e-mailing ask for, the export options that carry one, and the group node a viewer drills into.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat,
        HTML40,
        Excel,
        TabSeperatedText
    }

    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
    }

    /// <summary>A group in a report's group tree: its level, its name and the path of indexes down to it.</summary>
    public class TotallerNodeID
    {
        public int GroupLevel { get; set; }
        public string GroupName { get; set; }
        public int[] GroupPath { get; set; }
    }
}
