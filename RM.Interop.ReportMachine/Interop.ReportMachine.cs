namespace RM.Interop.ReportMachine
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Explicit values and the GUID must stay fixed; the COM side reads these numbers, so never
    /// renumber or reorder.
    /// </summary>
    [Guid("8818C4B4-3DB7-4650-960B-DA32ABE90226")]
    public enum TxRMSizeMode
    {
        rmsmClip = 0,
        rmsmCenter = 1,
        rmsmScale = 2,
        rmsmStretch = 3,
        rmsmAutoSize = 4
    }

    /// <summary>
    /// Values cross COM as integers; renumbering breaks existing callers.
    /// </summary>
    [Guid("9EAB208E-7EB8-436E-89E4-E4230959A5E6")]
    public enum TxRMVAlign
    {
        rmvTop = 0,
        rmvCenter = 1,
        rmvBottom = 2
    }

    /// <summary>
    /// The kind of report that RMReport.Init starts.
    /// </summary>
    public enum TxRMReportType
    {
        rmrtReport = 0
    }

    // The engine's COM objects as the library sees them. It calls none of their members.
    public interface IRMReportPage { }
    public interface IRMGridPage { }
    public interface IRMDialogPage { }
    public interface IRMCellPage { }
    public interface IRMView { }
    public interface IRMParser { }
    public interface IRMReportInfo { }
    public interface RMReportEngine { }
}
