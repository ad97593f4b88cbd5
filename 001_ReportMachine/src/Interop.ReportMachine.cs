namespace ReportMachine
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
}
