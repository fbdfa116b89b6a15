namespace LANTATOR
{
    /// <summary>
    /// Length unit of reports and grids. Feet is 0: the code tests (int)UnitType == 0 for feet.
    /// English and Imperial are older names for Feet.
    /// </summary>
    public enum UnitType
    {
        Feet = 0,
        Meters = 1,
        English = Feet,
        Imperial = Feet
    }

    /// <summary>
    /// Frequency axis of the sub-test charts: linear or logarithmic.
    /// </summary>
    public enum ChartType
    {
        Standard,
        Logarithmic
    }

    /// <summary>
    /// Output of the PDF reports: the file only, or the file and a preview.
    /// </summary>
    public enum PDFType
    {
        PDFOnly,
        PDFWithPreview
    }

    /// <summary>
    /// RelationIndex of the twisted pair tabs, in the order of DataSourceHelper.RelationNamesLantekTPOriginal.
    /// </summary>
    public enum DiagramTypeIndex
    {
        MainResults = 0,
        Wiremap = 2
    }
}
