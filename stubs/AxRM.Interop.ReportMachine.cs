// Stand-in for the report engine's ActiveX controls (AxRMReportEngine, AxRMDataSetX) and its
// preview object (RMReportPreviewXClass), which ship as COM servers for Windows only. It designs,
// previews, prints and renders nothing: a prepared report is one line of text per record, and
// every export writes those lines as plain text. It raises no user-function, object-click or
// designer event, since it has no expressions and no windows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RM.Interop.ReportMachine;

namespace AxRM.Interop.ReportMachine
{
    public class IRMReportEngineEvents_OnUserFunctionEvent { }
    public class IRMReportEngineEvents_OnGetValueEvent { }
    public class IRMReportEngineEvents_OnObjectClickEvent { }
    public class IRMReportEngineEvents_OnBeforePrintEvent { }
    public class IRMReportEngineEvents_OnAfterPrintEvent { }
    public class IRMReportEngineEvents_OnBeforePrintBandEvent { }
    public class IRMReportEngineEvents_OnDesignerSaveReportEvent { }
    public class IRMReportEngineEvents_OnDesignerNewReportEvent { }
    public class IRMReportEngineEvents_OnDesignerLoadReportEvent { }
    public delegate void IRMReportEngineEvents_OnUserFunctionEventHandler(object sender, IRMReportEngineEvents_OnUserFunctionEvent e);
    public delegate void IRMReportEngineEvents_OnGetValueEventHandler(object sender, IRMReportEngineEvents_OnGetValueEvent e);
    public delegate void IRMReportEngineEvents_OnObjectClickEventHandler(object sender, IRMReportEngineEvents_OnObjectClickEvent e);
    public delegate void IRMReportEngineEvents_OnBeforePrintEventHandler(object sender, IRMReportEngineEvents_OnBeforePrintEvent e);
    public delegate void IRMReportEngineEvents_OnAfterPrintEventHandler(object sender, IRMReportEngineEvents_OnAfterPrintEvent e);
    public delegate void IRMReportEngineEvents_OnBeforePrintBandEventHandler(object sender, IRMReportEngineEvents_OnBeforePrintBandEvent e);
    public delegate void IRMReportEngineEvents_OnDesignerSaveReportEventHandler(object sender, IRMReportEngineEvents_OnDesignerSaveReportEvent e);
    public delegate void IRMReportEngineEvents_OnDesignerNewReportEventHandler(object sender, IRMReportEngineEvents_OnDesignerNewReportEvent e);
    public delegate void IRMReportEngineEvents_OnDesignerLoadReportEventHandler(object sender, IRMReportEngineEvents_OnDesignerLoadReportEvent e);

    public class AxRMReportEngine : AxHost
    {
        private sealed class ReportPage : IRMReportPage { }
        private sealed class GridPage : IRMGridPage { }
        private sealed class DialogPage : IRMDialogPage { }
        private sealed class CellPage : IRMCellPage { }
        private sealed class EngineParser : IRMParser { }
        private sealed class EngineReportInfo : IRMReportInfo { }

        private readonly List<object> FPages = new List<object>();
        private readonly Dictionary<string, object> FVariables = new Dictionary<string, object>();
        private readonly Dictionary<string, object> FGlobalVariables = new Dictionary<string, object>();
        private readonly List<string[]> FFunctions = new List<string[]>();
        private List<string> FPrepared = new List<string>();
        private int FOwnerHandle;
        private Icon FApplicationIcon;

        public AxRMReportEngine() : base("4586f33b-bbca-478e-b32d-ab20697f8eb3")
        {
            ReportData = new byte[0];
        }

        /// <summary>
        /// Mono's AxHost can't show a control; the engine stays hidden.
        /// </summary>
        protected override void SetVisibleCore(bool value) { }

        public bool ShowProgress { get; set; }
        public bool ThreadPrepareReport { get; set; }
        public bool ShowPrintDialog { get; set; }
        public bool ModifyPrepared { get; set; }
        public string ScriptText { get; set; } = "";
        public string FileName { get; set; } = "";
        public string PrinterName { get; set; } = "";
        /// <summary>The report's saved form, a byte[].</summary>
        public object ReportData { get; set; }
        public IRMParser Parser { get; } = new EngineParser();
        public IRMReportInfo ReportInfo { get; } = new EngineReportInfo();

        public event IRMReportEngineEvents_OnUserFunctionEventHandler OnUserFunction;
        public event IRMReportEngineEvents_OnGetValueEventHandler OnGetValue;
        public event IRMReportEngineEvents_OnObjectClickEventHandler OnObjectClick;
        public event IRMReportEngineEvents_OnBeforePrintEventHandler OnBeforePrint;
        public event IRMReportEngineEvents_OnAfterPrintEventHandler OnAfterPrint;
        public event IRMReportEngineEvents_OnBeforePrintBandEventHandler OnBeforePrintBand;
        public event IRMReportEngineEvents_OnDesignerSaveReportEventHandler OnDesignerSaveReport;
        public event IRMReportEngineEvents_OnDesignerNewReportEventHandler OnDesignerNewReport;
        public event IRMReportEngineEvents_OnDesignerLoadReportEventHandler OnDesignerLoadReport;

        public void Init(TxRMReportType aReportType)
        {
            // aReportType is ignored here, so every report type starts as the same empty report
            // with no pages and empty ReportData.
            NewReport();
        }

        public void NewReport()
        {
            FPages.Clear();
            ReportData = new byte[0];
        }

        public void SetHandle(int aHandle)
        {
            FOwnerHandle = aHandle;
        }

        public void SaveToFile(string aFileName)
        {
            File.WriteAllBytes(aFileName, (byte[])ReportData);
            FileName = aFileName;
        }

        public void LoadFromFile(string aFileName)
        {
            ReportData = File.ReadAllBytes(aFileName);
            FileName = aFileName;
        }

        public void SaveReportToStream(object aStream)
        {
            byte[] data = (byte[])ReportData;
            ((Stream)aStream).Write(data, 0, data.Length);
        }

        public void LoadReportFromStream(object aStream)
        {
            MemoryStream data = new MemoryStream();
            ((Stream)aStream).CopyTo(data);
            ReportData = data.ToArray();
        }

        private T AddPage<T>(T aPage)
        {
            FPages.Add(aPage);
            return aPage;
        }

        public IRMReportPage AddReportPage() { return AddPage(new ReportPage()); }
        public IRMGridPage AddGridPage() { return AddPage(new GridPage()); }
        public IRMDialogPage AddDialogPage() { return AddPage(new DialogPage()); }
        public IRMCellPage AddCellPage() { return AddPage(new CellPage()); }
        public int PageCount { get { return FPages.Count; } }

        public void DeletePage(int aPageIndex)
        {
            FPages.RemoveAt(aPageIndex);
        }

        /// <summary>
        /// The pages hold no objects, so nothing is found.
        /// </summary>
        public IRMView FindObject(string aObjectName)
        {
            return null;
        }

        public void Set_Variable(string aName, object aValue)
        {
            FVariables[aName] = aValue;
        }

        public void AddVariable(string aName, object aValue, bool aIsString)
        {
            FVariables[aName] = aValue;
        }

        public void AddGlobalVariable(string aName, object aValue, bool aIsString)
        {
            FGlobalVariables[aName] = aValue;
        }

        /// <summary>
        /// A report variable, else a global one; for a name with neither, the engine asks the
        /// program through OnGetValue and answers null.
        /// </summary>
        public object Get_Variable(string aName)
        {
            object value;
            if (FVariables.TryGetValue(aName, out value) || FGlobalVariables.TryGetValue(aName, out value))
            {
                return value;
            }
            if (OnGetValue != null)
            {
                OnGetValue(this, new IRMReportEngineEvents_OnGetValueEvent());
            }
            return null;
        }

        public void AddFunction(string aFuncName, string aCategory, string aDescription, string aParams)
        {
            FFunctions.Add(new string[] { aFuncName, aCategory, aDescription, aParams });
        }

        public void LoadApplicationIconFromFile(string aFileName)
        {
            FApplicationIcon = new Icon(aFileName);
        }

        /// <summary>
        /// Reads every data set on the engine's form, in the order they were added, through the
        /// data set's own events: one line per record, the alias and then each field's text.
        /// </summary>
        public bool PrepareReport()
        {
            FPrepared = new List<string>();
            // Output here comes only from the data sets on the parent form, in control order.
            // ReportData, the pages and ScriptText play no part, whereas the real engine lays
            // records out through the bands of the designed report.
            foreach (Control control in Parent.Controls)
            {
                AxRMDataSetX dataSet = control as AxRMDataSetX;
                if (dataSet == null)
                {
                    continue;
                }
                dataSet.Open();
                RMFieldDef[] fields = dataSet.GetFieldList();
                for (dataSet.First(); !dataSet.Eof(); dataSet.Next())
                {
                    if (OnBeforePrintBand != null)
                    {
                        OnBeforePrintBand(this, new IRMReportEngineEvents_OnBeforePrintBandEvent());
                    }
                    if (OnBeforePrint != null)
                    {
                        OnBeforePrint(this, new IRMReportEngineEvents_OnBeforePrintEvent());
                    }
                    string line = dataSet.AliasName;
                    foreach (RMFieldDef field in fields)
                    {
                        line += "\t" + dataSet.GetFieldDisplayText(field.Caption);
                    }
                    FPrepared.Add(line);
                    if (OnAfterPrint != null)
                    {
                        OnAfterPrint(this, new IRMReportEngineEvents_OnAfterPrintEvent());
                    }
                }
            }
            return true;
        }

        /// <summary>There is no preview window: the report is only prepared.</summary>
        public void ShowReport() { PrepareReport(); }

        /// <summary>There is no printer: the report is only prepared.</summary>
        public void PrintReport() { PrepareReport(); }

        /// <summary>There is no designer: nothing opens.</summary>
        public void DesignReport() { }

        public void SavePreparedReportToFile(string aFileName)
        {
            File.WriteAllLines(aFileName, FPrepared);
        }

        public void LoadPreparedReportFromFile(string aFileName)
        {
            FPrepared = new List<string>(File.ReadAllLines(aFileName));
        }

        public void ExportToRtf(string aFileName) { SavePreparedReportToFile(aFileName); }
        public void ExportToHtml(string aFileName) { SavePreparedReportToFile(aFileName); }
        public void ExportToPdf(string aFileName) { SavePreparedReportToFile(aFileName); }
        public void ExportToXls(string aFileName, bool aOleMode) { SavePreparedReportToFile(aFileName); }
    }

    public class IRMDataSetXEvents_OnCheckEofEvent
    {
        public bool aEof;
        public IRMDataSetXEvents_OnCheckEofEvent(bool aEof) { this.aEof = aEof; }
    }

    public class IRMDataSetXEvents_OnGetFieldValueEvent
    {
        public string aFieldName;
        public object aFieldValue;
        public IRMDataSetXEvents_OnGetFieldValueEvent(string aFieldName, object aFieldValue)
        {
            this.aFieldName = aFieldName;
            this.aFieldValue = aFieldValue;
        }
    }

    public class IRMDataSetXEvents_OnGetFieldDisplayTextEvent
    {
        public string aFieldName;
        public string aFieldValue;
        public IRMDataSetXEvents_OnGetFieldDisplayTextEvent(string aFieldName, string aFieldValue)
        {
            this.aFieldName = aFieldName;
            this.aFieldValue = aFieldValue;
        }
    }

    public delegate void IRMDataSetXEvents_OnCheckEofEventHandler(object sender, IRMDataSetXEvents_OnCheckEofEvent e);
    public delegate void IRMDataSetXEvents_OnGetFieldValueEventHandler(object sender, IRMDataSetXEvents_OnGetFieldValueEvent e);
    public delegate void IRMDataSetXEvents_OnGetFieldDisplayTextEventHandler(object sender, IRMDataSetXEvents_OnGetFieldDisplayTextEvent e);

    /// <summary>One field definition of a data set: its name, caption and blob flag.</summary>
    public sealed class RMFieldDef
    {
        public readonly string Name;
        public readonly string Caption;
        public readonly bool IsBlob;
        public RMFieldDef(string aName, string aCaption, bool aIsBlob)
        {
            Name = aName;
            Caption = aCaption;
            IsBlob = aIsBlob;
        }
    }

    /// <summary>
    /// A data set that the engine reads through its events. The methods under "The engine's
    /// side" raise those events and hand back the answer, as the engine does.
    /// </summary>
    public class AxRMDataSetX : AxHost
    {
        private readonly List<RMFieldDef> FFieldDefs = new List<RMFieldDef>();

        public AxRMDataSetX() : base("ea4aea47-1b02-47f2-a02f-9b9b909399a1") { }

        /// <summary>
        /// Mono's AxHost can't show a control; the data set stays hidden.
        /// </summary>
        protected override void SetVisibleCore(bool value) { }

        public string AliasName { get; set; } = "";

        public event EventHandler OnInit;
        public event EventHandler OnFirst;
        public event EventHandler OnNext;
        public event EventHandler OnPrior;
        public event EventHandler OnGetFieldList;
        public event IRMDataSetXEvents_OnCheckEofEventHandler OnCheckEof;
        public event IRMDataSetXEvents_OnGetFieldValueEventHandler OnGetFieldValue;
        public event IRMDataSetXEvents_OnGetFieldDisplayTextEventHandler OnGetFieldDisplayText;

        /// <summary>Clears the field definitions; the alias stays.</summary>
        public void Init()
        {
            FFieldDefs.Clear();
        }

        public void AddFieldDef(string aFieldName, string aFieldCaption, bool aIsBlob)
        {
            FFieldDefs.Add(new RMFieldDef(aFieldName, aFieldCaption, aIsBlob));
        }

        // The engine's side.

        private void Raise(EventHandler aEvent)
        {
            if (aEvent != null)
            {
                aEvent(this, EventArgs.Empty);
            }
        }

        public void Open() { Raise(OnInit); }
        public void First() { Raise(OnFirst); }
        public void Next() { Raise(OnNext); }
        public void Prior() { Raise(OnPrior); }

        public RMFieldDef[] GetFieldList()
        {
            Raise(OnGetFieldList);
            return FFieldDefs.ToArray();
        }

        /// <summary>End of data; a data set that nobody answers for has none.</summary>
        public bool Eof()
        {
            IRMDataSetXEvents_OnCheckEofEvent e = new IRMDataSetXEvents_OnCheckEofEvent(true);
            if (OnCheckEof != null)
            {
                OnCheckEof(this, e);
            }
            return e.aEof;
        }

        public object GetFieldValue(string aFieldName)
        {
            IRMDataSetXEvents_OnGetFieldValueEvent e = new IRMDataSetXEvents_OnGetFieldValueEvent(aFieldName, null);
            if (OnGetFieldValue != null)
            {
                OnGetFieldValue(this, e);
            }
            return e.aFieldValue;
        }

        public string GetFieldDisplayText(string aFieldName)
        {
            IRMDataSetXEvents_OnGetFieldDisplayTextEvent e = new IRMDataSetXEvents_OnGetFieldDisplayTextEvent(aFieldName, "");
            if (OnGetFieldDisplayText != null)
            {
                OnGetFieldDisplayText(this, e);
            }
            return e.aFieldValue;
        }
    }
}

namespace RM.Interop.ReportMachine
{
    public delegate void IRMReportPreviewXEvents_OnBtnExitClickEventHandler();

    /// <summary>
    /// The engine's preview object; there is no preview window, only its Exit button's event.
    /// </summary>
    public class RMReportPreviewXClass
    {
        public event IRMReportPreviewXEvents_OnBtnExitClickEventHandler OnBtnExitClick;

        /// <summary>Stands for a press of the preview's Exit button.</summary>
        public void ClickBtnExit()
        {
            if (OnBtnExitClick != null)
            {
                OnBtnExitClick();
            }
        }
    }
}
