/*
 * Wraps a hidden report-engine ActiveX control in a Windows Forms component. The control is
 * created on demand as an invisible child of an owner form, and most public members forward
 * straight to it. Print and progress flags and one handler per engine event are held in fields
 * until SetReportInfo pushes them to the control. Init sets that up and must run before other
 * engine calls when the component was built without a form. Data tables are wrapped in RMDataTable
 * objects kept in a flat array, which ClearDataSets and Dispose free; detail tables are also
 * linked into their master's own array.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using RM;
using AxRM;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;
namespace RMReportEngine
{
		public partial class RMReport: System.ComponentModel.Component, System.IDisposable
		{
			
			//
			// Constructors
			//
			public RMReport(System.Windows.Forms.Form ParentForm)
			{
				this.InitializeComponent();
				
				// The owner form must be known before CurReport can create the control. These
				// defaults match the DefaultValue attributes on the matching public properties.
				FForm = ParentForm;
				FShowProgress = true;
				FThreadPrepareReport = true;
				FShowPrintDialog = true;
				FModifyPrepared = false;
				
				// Starting with an empty array lets AddDataSet and ClearDataSets count from zero.
				// FReport stays null so the control is created only when first needed.
				FAryDataSet = new RMDataTable[0];
				FReport = null;
			}
			
			public RMReport(System.ComponentModel.IContainer Container)
			{
				// Once registered, disposing the container also disposes this component.
				Container.Add(this);
				InitializeComponent();
				
				// No owner form is known yet, so CurReport returns null until Init supplies one.
				FForm = null;
				FShowProgress = true;
				FThreadPrepareReport = true;
				FShowPrintDialog = true;
				FModifyPrepared = false;
				
				FAryDataSet = new RMDataTable[0];
				FReport = null;
			}
			
			/// <summary>
			/// Sets no fields, so every flag is false, FAryDataSet and FForm are null, and the
			/// engine control cannot be created until Init sets FForm.
			/// </summary>
			public RMReport()
			{
			}
			
			// Required designer variable.
			private System.ComponentModel.Container Components = null;
			
			private void InitializeComponent()
			{
				Components = new System.ComponentModel.Container();
			}
			
			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose(bool Disposing)
			{
				// Disposing is true only on an explicit Dispose call, when the managed designer
				// container may still be touched.
				if (Disposing && (Components != null))
				{
					Components.Dispose();
				}
				
				base.Dispose(Disposing);
			}
			
			/// <summary>
			/// The engine control itself. It stays null until CurReport creates it, and Dispose
			/// frees it and resets it to null.
			/// </summary>
			internal AxRM.Interop.ReportMachine.AxRMReportEngine FReport;
			
			/// <summary>
			/// Creates the engine control lazily on the owner form and hides it, then returns the
			/// same instance on every later call. It returns null while FForm is null and no
			/// control exists yet. An existing control is reused even if FForm has since changed to
			/// another form.
			/// </summary>
			internal AxRM.Interop.ReportMachine.AxRMReportEngine CurReport()
			{
				if ((FReport == null) && (FForm != null))
				{
					FReport = new AxRM.Interop.ReportMachine.AxRMReportEngine();
					FForm.Controls.Add(FReport);
					FReport.Visible = false;
				}
				return FReport;
			}
			
			/// <summary>
			/// Copies the four flags and every stored event handler onto the control. Each
			/// Set*Event call finds FReport non-null at this point, so handlers assigned before the
			/// control existed get attached here.
			/// </summary>
			internal void SetReportInfo()
			{
				CurReport().ShowProgress = FShowProgress;
				CurReport().ThreadPrepareReport = FThreadPrepareReport;
				CurReport().ShowPrintDialog = FShowPrintDialog;
				CurReport().ModifyPrepared = FModifyPrepared;
				SetOnUserFunctionEvent(FOnUserFunction);
				SetOnGetValueEvent(FOnGetValue);
				SetOnObjectClickEvent(FOnObjectClick);
				SetOnBeforePrintEvent(FOnBeforePrint);
				SetOnAfterPrintEvent(FOnAfterPrint);
				SetOnBeforePrintBandEvent(FOnBeforePrintBand);
				SetOnSaveReportEvent(FOnSaveReport);
				SetOnNewReportEvent(FOnNewReport);
				SetOnOpenReportEvent(FOnOpenReport);
			}
			
			
			/// <summary>
			/// The Disposed_ guard makes repeated calls do nothing. Data tables are freed before
			/// the control, and base.Dispose runs Dispose(true), which disposes the designer
			/// container.
			/// </summary>
			public virtual void Dispose()
			{
				if (! Disposed_)
				{
					ClearDataSets();
					Borland.Delphi.TObjectHelper.Free(FReport);
					FReport = null;
					base.Dispose();
					Disposed_ = true;
				}
			}
			
			/// <summary>
			/// Packs the color as 0x00BBGGRR and drops the alpha channel. For example, pure red
			/// (255,0,0) gives 255, and pure blue (0,0,255) gives 255 &lt;&lt; 16 = 16711680.
			/// </summary>
			public int ToBorlandColor(Color aColor)
			{
				return (aColor.B << 16) + (aColor.G << 8) + aColor.R;
			}
			
			/// <summary>
			/// FForm is set first so CurReport creates the control on this owner. Datasets from any
			/// earlier run are freed before the engine is initialised for the new report type. The
			/// window handle is passed as a 32-bit integer.
			/// </summary>
			public void Init(Form aOwner,RM.Interop.ReportMachine.TxRMReportType aReportType)
			{
				FForm = aOwner;
				ClearDataSets();
				CurReport().Init(aReportType);
				SetReportInfo();
				CurReport().SetHandle(aOwner.Handle.ToInt32());
			}
			
			/// <summary>
			/// Grows the array by one slot on each call and copies it each time. The wrapper is
			/// built with FForm, so the owner form should already be set. A null array is treated
			/// as empty.
			/// </summary>
			public void AddDataSet(DataTable aDataTable,string aDatasetName)
			{
				RMDataTable DataSet;
				Array.Resize(ref FAryDataSet, (FAryDataSet == null ? 0 : FAryDataSet.Length) + 1);
				
				DataSet = new RMDataTable(FForm);
				DataSet.Init(FForm,aDatasetName,aDataTable);
				FAryDataSet[FAryDataSet.Length - 1] = DataSet;
			}
			
			/// <summary>
			/// Same as the DataTable overload, but the wrapper is initialised from a view, so its
			/// filter and sort apply.
			/// </summary>
			public void AddDataSet(DataView aDataView,string aDatasetName)
			{
				RMDataTable DataSet;
				Array.Resize(ref FAryDataSet, (FAryDataSet == null ? 0 : FAryDataSet.Length) + 1);
				
				DataSet = new RMDataTable(FForm);
				DataSet.Init(FForm,aDatasetName,aDataView);
				FAryDataSet[FAryDataSet.Length - 1] = DataSet;
			}
			
			/// <summary>
			/// Adds a detail table under the first dataset whose alias matches aMasterName,
			/// ignoring case. If no dataset matches, the loop ends and nothing is added or resized.
			/// </summary>
			public void AddDetailDataSet(DataTable aDataTable,string aDatasetName,string aMasterName,DataRelation aDataRelation)
			{
				RMDataTable DataSet = default(RMDataTable);
				int count = FAryDataSet == null ? 0 : FAryDataSet.Length;
				for (int i = 0; i < count; i++)
				{
					RMDataTable tSourceDataSet = FAryDataSet[i];
					// Matching uses the wrapped dataset's AliasName, which is set from the
					// aDatasetName given when that dataset was added.
					if (String.Compare(aMasterName,tSourceDataSet.FDataSetX.AliasName,true) == 0)
					{
						// The detail is also stored in the flat array, so ClearDataSets frees it
						// together with the top-level datasets.
						Array.Resize(ref FAryDataSet, FAryDataSet.Length + 1);
						
						DataSet = new RMDataTable(FForm);
						DataSet.FIsDetailDataSet = true;
						DataSet.Init(FForm,aDatasetName,aDataTable);
						DataSet.DataRelation = aDataRelation;
						// The master's detail array is resized through a local copy and written
						// back before the new entry is stored. Array.Resize replaces the
						// reference, so without the write-back the master would keep its old
						// array.
						RMDataTable[] detailDataSets = tSourceDataSet.FAryDataSets;
						Array.Resize(ref detailDataSets, (detailDataSets == null ? 0 : detailDataSets.Length) + 1);
						tSourceDataSet.FAryDataSets = detailDataSets;
						detailDataSets[detailDataSets.Length - 1] = DataSet;
						FAryDataSet[FAryDataSet.Length - 1] = DataSet;
						// Stopping after the first match stops the newly appended detail from
						// being compared against its own alias later in the same loop.
						break;
					}
				}
			}
			
			/// <summary>
			/// This method and the ones below forward directly to the control through CurReport.
			/// They therefore rely on FForm being set, either by the form constructor or by Init.
			/// </summary>
			public void DesignReport()
			{
				CurReport().DesignReport();
			}
			
			public void ShowReport()
			{
				CurReport().ShowReport();
			}
			
			public void PrintReport()
			{
				CurReport().PrintReport();
			}
			
			/// <summary>
			/// Returns the engine's own success flag for preparing the report.
			/// </summary>
			public bool PrepareReport()
			{
				return CurReport().PrepareReport();
			}
			
			public void LoadFromFile(string aFileName)
			{
				CurReport().LoadFromFile(aFileName);
			}
			
			public void SaveToFile(string aFileName)
			{
				CurReport().SaveToFile(aFileName);
			}
			
			public void LoadPreparedReportFromFile(string aFileName)
			{
				CurReport().LoadPreparedReportFromFile(aFileName);
			}
			
			public void SavePreparedReportToFile(string aFileName)
			{
				CurReport().SavePreparedReportToFile(aFileName);
			}
			
			public void LoadReportFromStream(Object aStream)
			{
				CurReport().LoadReportFromStream(aStream);
			}
			
			public void SaveReportToStream(Object aStream)
			{
				CurReport().SaveReportToStream(aStream);
			}
			
			public void AddFunction([In()] string aFuncName,[In()] string aCategory,[In()] string aDescription,[In()] string aParams)
			{
				CurReport().AddFunction(aFuncName, aCategory, aDescription, aParams);
			}
			
			public void AddVariable(string aVarName,object aVarValue,bool aIsString)
			{
				CurReport().AddVariable(aVarName, aVarValue, aIsString);
			}
			
			public void AddGlobalVariable(string aVarName,Object aVarValue,bool aIsString)
			{
				CurReport().AddGlobalVariable(aVarName, aVarValue, aIsString);
			}
			
			public void ExportToRtf(string aFileName)
			{
				CurReport().ExportToRtf(aFileName);
			}
			
			public void ExportToHtml(string aFileName)
			{
				CurReport().ExportToHtml(aFileName);
			}
			
			public void ExportToXls(string aFileName,bool aOleMode)
			{
				CurReport().ExportToXls(aFileName, aOleMode);
			}
			
			public void ExportToPdf(string aFileName)
			{
				CurReport().ExportToPdf(aFileName);
			}
			
			public RM.Interop.ReportMachine.IRMReportPage AddReportPage()
			{
				return CurReport().AddReportPage();
			}
			
			public RM.Interop.ReportMachine.IRMGridPage AddGridPage()
			{
				return CurReport().AddGridPage();
			}
			
			public RM.Interop.ReportMachine.IRMDialogPage AddDialogPage()
			{
				return CurReport().AddDialogPage();
			}
			
			public RM.Interop.ReportMachine.IRMCellPage AddCellPage()
			{
				return CurReport().AddCellPage();
			}
			
			public void NewReport()
			{
				CurReport().NewReport();
			}
			
			public RM.Interop.ReportMachine.IRMView FindObject(string aObjectName)
			{
				return CurReport().FindObject(aObjectName);
			}
			
			public void DeletePage(int aPageIndex)
			{
				CurReport().DeletePage(aPageIndex);
			}
			
			/// <summary>
			/// Reads the page count live from the control on each call rather than caching it.
			/// </summary>
			public int PageCount()
			{
				return CurReport().PageCount;
			}
			
			public void LoadApplicationIconFromFile(string aFileName)
			{
				CurReport().LoadApplicationIconFromFile(aFileName);
			}
			
			/// <summary>
			/// Reads FReport directly instead of calling CurReport, so it never creates the
			/// control. The as cast yields null if the underlying OCX is not of that interface
			/// type.
			/// </summary>
			public RM.Interop.ReportMachine.RMReportEngine GetReportComObject()
			{
				return FReport.GetOcx() as RM.Interop.ReportMachine.RMReportEngine;
			}
			
			/// <summary>
			/// The flat list of every dataset wrapper, both top-level and detail, owned by this
			/// component.
			/// </summary>
			internal RMDataTable[] FAryDataSet;
			
			internal System.Windows.Forms.Form FForm;
			
			/// <summary>
			/// Frees every wrapper in the flat array and then replaces it with an empty one. A null
			/// array is treated as empty.
			/// </summary>
			internal void ClearDataSets()
			{
				int count = FAryDataSet == null ? 0 : FAryDataSet.Length;
				for (int i = 0; i < count; i++)
				{
					FAryDataSet[i].Free();
				}
				FAryDataSet = new RMDataTable[0];
			}
			
			/// <summary>
			/// These proxy methods are the only delegates attached to the control's events. Each
			/// forwards to the single stored user handler and skips the call when that handler is
			/// null.
			/// </summary>
			internal void MyOnUserFunctionEvent(object sender,AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnUserFunctionEvent e)
			{
				if (FOnUserFunction != null)
				{
					FOnUserFunction(sender, e);
				}
			}
			
			/// <summary>
			/// Each of these fields holds at most one user handler per engine event, set through
			/// the matching Set*Event method.
			/// </summary>
			internal TRMOnUserFunctionEvent FOnUserFunction;
			
			internal TRMOnGetValueEvent FOnGetValue;
			
			internal void MyOnGetValueEvent(object sender,AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnGetValueEvent e)
			{
				if (FOnGetValue != null)
				{
					FOnGetValue(sender, e);
				}
			}
			
			internal TRMOnObjectClickEvent FOnObjectClick;
			
			internal void MyOnObjectClickEvent(object sender,AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnObjectClickEvent e)
			{
				if (FOnObjectClick != null)
				{
					FOnObjectClick(sender, e);
				}
			}
			
			internal TRMOnBeforePrintEvent FOnBeforePrint;
			
			internal void MyOnBeforePrintEvent(object sender,AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnBeforePrintEvent e)
			{
				if (FOnBeforePrint != null)
				{
					FOnBeforePrint(sender, e);
				}
			}
			
			internal TRMOnAfterPrintEvent FOnAfterPrint;
			
			internal void MyOnAfterPrintEvent(object sender,AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnAfterPrintEvent e)
			{
				if (FOnAfterPrint != null)
				{
					FOnAfterPrint(sender, e);
				}
			}
			
			internal TRMOnBeforePrintBandEvent FOnBeforePrintBand;
			
			internal void MyOnBeforePrintBandEvent(object sender,AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnBeforePrintBandEvent e)
			{
				if (FOnBeforePrintBand != null)
				{
					FOnBeforePrintBand(sender, e);
				}
			}
			
			internal TRMOnSaveReportEvent FOnSaveReport;
			
			internal void MyOnSaveReportEvent(object sender,AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnDesignerSaveReportEvent e)
			{
				if (FOnSaveReport != null)
				{
					FOnSaveReport(sender, e);
				}
			}
			
			internal TRMOnNewReportEvent FOnNewReport;
			
			internal void MyOnNewReportEvent(object sender,AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnDesignerNewReportEvent e)
			{
				if (FOnNewReport != null)
				{
					FOnNewReport(sender, e);
				}
			}
			
			internal TRMOnLoadReportEvent FOnOpenReport;
			
			internal void MyOnOpenReportEvent(object sender,AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnDesignerLoadReportEvent e)
			{
				if (FOnOpenReport != null)
				{
					FOnOpenReport(sender, e);
				}
			}
			
			/// <summary>
			/// Gives the designer an empty string and runs the engine only at runtime.
			/// </summary>
			[DefaultValue("")]
			[Browsable(false)]
			public string ScriptText
			{
				get
				{
					return GetScriptText();
				}
				set
				{
					SetScriptText(value);
				}
			}
			
			internal bool FShowProgress;
			
			internal bool FThreadPrepareReport;
			
			internal bool FShowPrintDialog;
			
			internal bool FModifyPrepared;
			
			/// <summary>
			/// Set once Dispose has run, so that later Dispose calls are skipped.
			/// </summary>
			protected internal bool Disposed_ = false;
			
			[DefaultValue("")]
			[Browsable(false)]
			public string FileName
			{
				get
				{
					return GetFileName();
				}
				set
				{
					SetFileName(value);
				}
			}
			
			[DefaultValue("")]
			[Browsable(false)]
			public string PrinterName
			{
				get
				{
					return GetPrinterName();
				}
				set
				{
					SetPrinterName(value);
				}
			}
			
			/// <summary>
			/// In design mode it returns an empty string so the designer never creates the ActiveX
			/// control. At runtime it reads from the control without checking FForm.
			/// </summary>
			internal string GetScriptText()
			{
				string result = null;
				if (DesignMode)
				{
					result = "";
				}
				else
				{
					result = CurReport().ScriptText;
				}
				return result;
			}
			
			/// <summary>
			/// Setters do nothing in design mode or before an owner form exists, because CurReport
			/// would have no form to create the control on.
			/// </summary>
			internal void SetScriptText(string Value)
			{
				if ((! DesignMode) && (FForm != null))
				{
					CurReport().ScriptText = Value;
				}
			}
			
			internal string GetFileName()
			{
				string result = null;
				if (DesignMode)
				{
					result = "";
				}
				else
				{
					result = CurReport().FileName;
				}
				return result;
			}
			
			internal void SetFileName(string Value)
			{
				if ((! DesignMode) && (FForm != null))
				{
					CurReport().FileName = Value;
				}
			}
			
			internal string GetPrinterName()
			{
				string result = null;
				if (DesignMode)
				{
					result = "";
				}
				else
				{
					result = CurReport().PrinterName;
				}
				return result;
			}
			
			internal void SetPrinterName(string Value)
			{
				if ((! DesignMode) && (FForm != null))
				{
					CurReport().PrinterName = Value;
				}
			}
			
			[Browsable(false)]
			public RM.Interop.ReportMachine.IRMParser Parser
			{
				get
				{
					return GetParser();
				}
			}
			
			/// <summary>
			/// Returns null in design mode or without an owner form. It also returns null if the
			/// engine's parser object does not implement IRMParser.
			/// </summary>
			internal RM.Interop.ReportMachine.IRMParser GetParser()
			{
				RM.Interop.ReportMachine.IRMParser result = default(RM.Interop.ReportMachine.IRMParser);
				if ((! DesignMode) && (FForm != null))
				{
					result = CurReport().Parser as RM.Interop.ReportMachine.IRMParser;
				}
				return result;
			}
			
			/// <summary>
			/// IndexerName exposes this indexer under the name Variables to languages that use
			/// named indexed properties.
			/// </summary>
			[System.Runtime.CompilerServices.IndexerName("Variables")]
			[Browsable(false)]
			public object this[string Index]
			{
				get
				{
					return GetVariables(Index);
				}
				set
				{
					SetVariables(Index, value);
				}
			}
			
			/// <summary>
			/// Reads and writes engine variables by name, passing the value through unchanged as an
			/// object.
			/// </summary>
			internal Object GetVariables(string Index)
			{
				return CurReport().Get_Variable(Index);
			}
			
			internal void SetVariables(string Index,Object Value)
			{
				CurReport().Set_Variable(Index, Value);
			}
			
			[Browsable(false)]
			public byte[] ReportData
			{
				get
				{
					return GetReportData();
				}
				set
				{
					SetReportData(value);
				}
			}
			
			/// <summary>
			/// Returns null in design mode. At runtime it also returns null if the engine's data is
			/// not a byte array.
			/// </summary>
			internal byte[] GetReportData()
			{
				byte[] result = null;
				if (DesignMode)
				{
					result = null;
				}
				else
				{
					result = CurReport().ReportData as byte[];
				}
				return result;
			}
			
			internal void SetReportData(byte[] Value)
			{
				// A null value is ignored rather than sent to the engine.
				if ((! DesignMode) && (Value != null) && (FForm != null))
				{
					CurReport().ReportData = Value;
				}
			}
			
			/// <summary>
			/// Read-only. It yields null in design mode or when the engine's info object does not
			/// implement IRMReportInfo.
			/// </summary>
			[Browsable(false)]
			public RM.Interop.ReportMachine.IRMReportInfo ReportInfo
			{
				get
				{
					return GetReportInfo();
				}
			}
			
			internal RM.Interop.ReportMachine.IRMReportInfo GetReportInfo()
			{
				RM.Interop.ReportMachine.IRMReportInfo result = default(RM.Interop.ReportMachine.IRMReportInfo);
				if (DesignMode)
				{
					result = null;
				}
				else
				{
					result = CurReport().ReportInfo as RM.Interop.ReportMachine.IRMReportInfo;
				}
				return result;
			}
			
			/// <summary>
			/// Only stores the flag. The control receives it the next time SetReportInfo runs,
			/// normally during Init, so a change made after Init is not applied right away.
			/// </summary>
			[DefaultValue(false)]
			[Browsable(true)]
			public bool ModifyPrepared
			{
				get
				{
					return FModifyPrepared;
				}
				set
				{
					FModifyPrepared = value;
				}
			}
			
			[Browsable(true)]
			[DefaultValue(true)]
			public bool ShowPrintDialog
			{
				get
				{
					return FShowPrintDialog;
				}
				set
				{
					FShowPrintDialog = value;
				}
			}
			
			/// <summary>
			/// Like the other three flags, this is held here and pushed to the control by
			/// SetReportInfo.
			/// </summary>
			[Browsable(true)]
			[DefaultValue(true)]
			public bool ThreadPrepareReport
			{
				get
				{
					return FThreadPrepareReport;
				}
				set
				{
					FThreadPrepareReport = value;
				}
			}
			
			[DefaultValue(true)]
			[Browsable(true)]
			public bool ShowProgress
			{
				get
				{
					return FShowProgress;
				}
				set
				{
					FShowProgress = value;
				}
			}
			/// <summary>
			/// Holds a single handler rather than a multicast list, so each add replaces the
			/// previous handler. A remove clears the handler only if the given delegate equals the
			/// one stored.
			/// </summary>
			public event TRMOnUserFunctionEvent OnUserFunction
			{
				// Synchronized locks on this instance, so add, remove, get and set for the same
				// event are serialised.
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnUserFunction(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					// Removing any delegate other than the stored one leaves the current handler
					// in place.
					if (FOnUserFunction == value)
					{
						set_OnUserFunction(null);
					}
				}
			}
			/// <summary>
			/// Accessor-style methods that give direct access to the stored handler, behaving the
			/// same way as the event's add path.
			/// </summary>
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TRMOnUserFunctionEvent get_OnUserFunction()
			{
				return FOnUserFunction;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnUserFunction(TRMOnUserFunctionEvent Value)
			{
				SetOnUserFunctionEvent(Value);
			}
			public event TRMOnGetValueEvent OnGetValue
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnGetValue(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					if (FOnGetValue == value)
					{
						set_OnGetValue(null);
					}
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TRMOnGetValueEvent get_OnGetValue()
			{
				return FOnGetValue;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnGetValue(TRMOnGetValueEvent Value)
			{
				SetOnGetValueEvent(Value);
			}
			public event TRMOnObjectClickEvent OnObjectClick
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnObjectClick(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					if (FOnObjectClick == value)
					{
						set_OnObjectClick(null);
					}
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TRMOnObjectClickEvent get_OnObjectClick()
			{
				return FOnObjectClick;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnObjectClick(TRMOnObjectClickEvent Value)
			{
				SetOnObjectClickEvent(Value);
			}
			public event TRMOnBeforePrintEvent OnBeforePrint
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnBeforePrint(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					if (FOnBeforePrint == value)
					{
						set_OnBeforePrint(null);
					}
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TRMOnBeforePrintEvent get_OnBeforePrint()
			{
				return FOnBeforePrint;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnBeforePrint(TRMOnBeforePrintEvent Value)
			{
				SetOnBeforePrintEvent(Value);
			}
			public event TRMOnAfterPrintEvent OnAfterPrint
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnAfterPrint(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					if (FOnAfterPrint == value)
					{
						set_OnAfterPrint(null);
					}
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TRMOnAfterPrintEvent get_OnAfterPrint()
			{
				return FOnAfterPrint;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnAfterPrint(TRMOnAfterPrintEvent Value)
			{
				SetOnAfterPrintEvent(Value);
			}
			public event TRMOnBeforePrintBandEvent OnBeforePrintBand
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnBeforePrintBand(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					if (FOnBeforePrintBand == value)
					{
						set_OnBeforePrintBand(null);
					}
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TRMOnBeforePrintBandEvent get_OnBeforePrintBand()
			{
				return FOnBeforePrintBand;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnBeforePrintBand(TRMOnBeforePrintBandEvent Value)
			{
				SetOnBeforePrintBandEvent(Value);
			}
			/// <summary>
			/// The event name is kept as spelled, and its handler is wired to the control's
			/// OnDesignerSaveReport event.
			/// </summary>
			public event TRMOnSaveReportEvent OnDesginerSaveReport
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnDesginerSaveReport(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					if (FOnSaveReport == value)
					{
						set_OnDesginerSaveReport(null);
					}
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TRMOnSaveReportEvent get_OnDesginerSaveReport()
			{
				return FOnSaveReport;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnDesginerSaveReport(TRMOnSaveReportEvent Value)
			{
				SetOnSaveReportEvent(Value);
			}
			/// <summary>
			/// Wired to the control's OnDesignerNewReport event through FOnNewReport.
			/// </summary>
			public event TRMOnNewReportEvent OnDesginerNewReport
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnDesginerNewReport(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					if (FOnNewReport == value)
					{
						set_OnDesginerNewReport(null);
					}
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TRMOnNewReportEvent get_OnDesginerNewReport()
			{
				return FOnNewReport;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnDesginerNewReport(TRMOnNewReportEvent Value)
			{
				SetOnNewReportEvent(Value);
			}
			/// <summary>
			/// Wired to the control's OnDesignerLoadReport event through FOnOpenReport.
			/// </summary>
			public event TRMOnLoadReportEvent OnDesginerOpenReport
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					set_OnDesginerOpenReport(value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					if (FOnOpenReport == value)
					{
						set_OnDesginerOpenReport(null);
					}
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public TRMOnLoadReportEvent get_OnDesginerOpenReport()
			{
				return FOnOpenReport;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			public void set_OnDesginerOpenReport(TRMOnLoadReportEvent Value)
			{
				SetOnOpenReportEvent(Value);
			}
			
			/// <summary>
			/// Stores the handler first so SetReportInfo can replay it later. When the control
			/// exists, the proxy is detached and then attached again only if a handler is present.
			/// </summary>
			internal void SetOnUserFunctionEvent(TRMOnUserFunctionEvent Value)
			{
				FOnUserFunction = Value;
				if (FReport != null)
				{
					// Detaching first keeps the proxy attached at most once, so repeated
					// assignments cannot make the engine call it twice. Detaching a proxy that was
					// never attached has no effect.
					FReport.OnUserFunction -= new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnUserFunctionEventHandler(this.MyOnUserFunctionEvent);
					if (FOnUserFunction != null)
					{
						FReport.OnUserFunction += new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnUserFunctionEventHandler(this.MyOnUserFunctionEvent);
					}
				}
			}
			
			/// <summary>
			/// Follows the same store-detach-reattach pattern, for value requests from the engine.
			/// </summary>
			internal void SetOnGetValueEvent(TRMOnGetValueEvent Value)
			{
				FOnGetValue = Value;
				if (FReport != null)
				{
					FReport.OnGetValue -= new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnGetValueEventHandler(this.MyOnGetValueEvent);
					if (FOnGetValue != null)
					{
						FReport.OnGetValue += new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnGetValueEventHandler(this.MyOnGetValueEvent);
					}
				}
			}
			
			/// <summary>
			/// Follows the same pattern for the object-click event.
			/// </summary>
			internal void SetOnObjectClickEvent(TRMOnObjectClickEvent Value)
			{
				FOnObjectClick = Value;
				if (FReport != null)
				{
					FReport.OnObjectClick -= new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnObjectClickEventHandler(this.MyOnObjectClickEvent);
					if (FOnObjectClick != null)
					{
						FReport.OnObjectClick += new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnObjectClickEventHandler(this.MyOnObjectClickEvent);
					}
				}
			}
			
			/// <summary>
			/// Follows the same pattern for the before-print event.
			/// </summary>
			internal void SetOnBeforePrintEvent(TRMOnBeforePrintEvent Value)
			{
				FOnBeforePrint = Value;
				if (FReport != null)
				{
					FReport.OnBeforePrint -= new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnBeforePrintEventHandler(this.MyOnBeforePrintEvent);
					if (FOnBeforePrint != null)
					{
						FReport.OnBeforePrint += new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnBeforePrintEventHandler(this.MyOnBeforePrintEvent);
					}
				}
			}
			
			/// <summary>
			/// Follows the same pattern for the after-print event.
			/// </summary>
			internal void SetOnAfterPrintEvent(TRMOnAfterPrintEvent Value)
			{
				FOnAfterPrint = Value;
				if (FReport != null)
				{
					FReport.OnAfterPrint -= new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnAfterPrintEventHandler(this.MyOnAfterPrintEvent);
					if (FOnAfterPrint != null)
					{
						FReport.OnAfterPrint += new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnAfterPrintEventHandler(this.MyOnAfterPrintEvent);
					}
				}
			}
			
			/// <summary>
			/// Follows the same pattern for the per-band before-print event.
			/// </summary>
			internal void SetOnBeforePrintBandEvent(TRMOnBeforePrintBandEvent Value)
			{
				FOnBeforePrintBand = Value;
				if (FReport != null)
				{
					FReport.OnBeforePrintBand -= new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnBeforePrintBandEventHandler(this.MyOnBeforePrintBandEvent);
					if (FOnBeforePrintBand != null)
					{
						FReport.OnBeforePrintBand += new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnBeforePrintBandEventHandler(this.MyOnBeforePrintBandEvent);
					}
				}
			}
			
			/// <summary>
			/// Follows the same pattern for the designer's save event, whose arguments are
			/// OnDesignerSaveReportEvent.
			/// </summary>
			internal void SetOnSaveReportEvent(TRMOnSaveReportEvent Value)
			{
				FOnSaveReport = Value;
				if (FReport != null)
				{
					FReport.OnDesignerSaveReport -= new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnDesignerSaveReportEventHandler(this.MyOnSaveReportEvent);
					if (FOnSaveReport != null)
					{
						FReport.OnDesignerSaveReport += new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnDesignerSaveReportEventHandler(this.MyOnSaveReportEvent);
					}
				}
			}
			
			/// <summary>
			/// Follows the same pattern for the designer's new-report event.
			/// </summary>
			internal void SetOnNewReportEvent(TRMOnNewReportEvent Value)
			{
				FOnNewReport = Value;
				if (FReport != null)
				{
					FReport.OnDesignerNewReport -= new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnDesignerNewReportEventHandler(this.MyOnNewReportEvent);
					if (FOnNewReport != null)
					{
						FReport.OnDesignerNewReport += new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnDesignerNewReportEventHandler(this.MyOnNewReportEvent);
					}
				}
			}
			
			/// <summary>
			/// Follows the same pattern, storing the handler in FOnOpenReport and wiring the
			/// control's OnDesignerLoadReport event.
			/// </summary>
			internal void SetOnOpenReportEvent(TRMOnLoadReportEvent Value)
			{
				FOnOpenReport = Value;
				if (FReport != null)
				{
					FReport.OnDesignerLoadReport -= new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnDesignerLoadReportEventHandler(this.MyOnOpenReportEvent);
					if (FOnOpenReport != null)
					{
						FReport.OnDesignerLoadReport += new AxRM.Interop.ReportMachine.IRMReportEngineEvents_OnDesignerLoadReportEventHandler(this.MyOnOpenReportEvent);
					}
				}
			}
		}
	}
