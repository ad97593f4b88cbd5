/*
 * Connects ADO.NET tables and views to ActiveX report controls through hidden data-set controls,
 * and wraps a report preview object. RMDataTable owns an AxRMDataSetX placed invisibly on a form.
 * Its navigation callbacks (init, first, next, prior and the end check) move a record cursor,
 * FRecordNo. Its field-list, value and display-text callbacks read columns of whichever DataTable
 * or DataView Init bound. A master RMDataTable refreshes the FDataRows of each detail in
 * FAryDataSets through that detail's DataRelation whenever its cursor moves, and a detail reads
 * from those rows. RMReportPreview forwards its preview object's exit-button callback to one
 * stored handler.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxRM.Interop.ReportMachine;
using Borland.Delphi;
namespace RMReportEngine.Units
{
    public sealed class RMReportEngine
    {
        static RMReportEngine()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RMReportEngine).TypeHandle);
            // Forcing this class constructor here means that RMDataTable and RMReportPreview,
            // whose static constructors force this unit's constructor, also get the runtime
            // library unit initialized before their first use.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Initialize has an empty body, so this call does nothing beyond what the two lines
            // above already ran.
            Initialize();
        }

        // Access for initialization code
        public static void Initialize() { }
    }
}
namespace RMReportEngine
{
    /// <summary>
    /// Each delegate below takes a sender and the interop event-argument object of the matching
    /// engine event; in this code only TRMOnBtnExitClickEvent is used, by RMReportPreview.
    /// </summary>
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnUserFunctionEvent(object sender, IRMReportEngineEvents_OnUserFunctionEvent e);
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnGetValueEvent(object sender, IRMReportEngineEvents_OnGetValueEvent e);
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnObjectClickEvent(object sender, IRMReportEngineEvents_OnObjectClickEvent e);
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnBeforePrintEvent(object sender, IRMReportEngineEvents_OnBeforePrintEvent e);
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnAfterPrintEvent(object sender, IRMReportEngineEvents_OnAfterPrintEvent e);
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnBeforePrintBandEvent(object sender, IRMReportEngineEvents_OnBeforePrintBandEvent e);
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnNewReportEvent(object sender, IRMReportEngineEvents_OnDesignerNewReportEvent e);
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnLoadReportEvent(object sender, IRMReportEngineEvents_OnDesignerLoadReportEvent e);
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnSaveReportEvent(object sender, IRMReportEngineEvents_OnDesignerSaveReportEvent e);
    /// <summary>
    /// Parameterless to match the preview object's exit callback, which MyOnBtnExitEvent forwards
    /// unchanged.
    /// </summary>
    [TUnitName("RMReportEngine")]
    public delegate void TRMOnBtnExitClickEvent();
    [TUnitName("RMReportEngine")]
    public partial class RMReport : Component, IDisposable
    {
        //
        // Nested type: RMReportFactory
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class RMReportFactory : __na21253d601aa31a4612b438b
        {
            // Constructor...
            public RMReportFactory()
            {
                // Records which type this class-info object stands for, so helper calls given the
                // factory resolve to RMReport.
                FInstanceTypeHandle = typeof(RMReport).TypeHandle;
            }
            // Static initialization...
            static RMReportFactory()
            {
                // One factory instance is stored in FClassInfo before RMReport's own class
                // constructor is forced.
                FClassInfo = new RMReport.RMReportFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RMReport).TypeHandle);
            }

            /// <summary>
            /// Each overload forwards its argument to the RMReport constructor with the same
            /// signature; the caller's choice of overload picks the constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Form ParentForm)
            {
                return new RMReport(ParentForm);
            }
            
            public virtual object __n44d8890f883820620ec58307(System.ComponentModel.IContainer Container)
            {
                return new RMReport(Container);
            }
            
            public virtual object __n44d8890f883820620ec58307()
            {
                return new RMReport();
            }
        }
    }
}
namespace RMReportEngine
{
    /// <summary>
    /// Holds the column under test together with the event arguments, so MatchesFieldName gets both
    /// through one by-reference parameter; the caller keeps one instance and changes only lColumn
    /// per loop step.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct FieldValueContext
    {
        public System.Data.DataColumn lColumn;
        public IRMDataSetXEvents_OnGetFieldValueEvent e;
    }

    /// <summary>
    /// Same pairing as FieldValueContext, for the display-text event.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct FieldTextContext
    {
        public System.Data.DataColumn lColumn;
        public IRMDataSetXEvents_OnGetFieldDisplayTextEvent e;
    }

    [TUnitName("RMReportEngine")]
    public partial class RMDataTable : IDisposable
    {
        //
        // Nested type: RMDataTableFactory
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class RMDataTableFactory : __na21253d601aa31a4612b438b
        {
            // Constructor...
            public RMDataTableFactory()
            {
                // Ties this factory to RMDataTable for the class-info helpers.
                FInstanceTypeHandle = typeof(RMDataTable).TypeHandle;
            }
            // Static initialization...
            static RMDataTableFactory()
            {
                // Same ordering as the other factories: the shared instance is created first, then
                // RMDataTable's class constructor runs.
                FClassInfo = new RMDataTable.RMDataTableFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RMDataTable).TypeHandle);
            }

            /// <summary>
            /// Only a form-taking overload exists, because an RMDataTable needs a form to host its
            /// hidden control.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Form ParentForm)
            {
                return new RMDataTable(ParentForm);
            }
        }

        /// <summary>
        /// The form whose Controls collection holds FDataSetX; Dispose removes the control from
        /// this same form, so it must still be usable then.
        /// </summary>
        internal System.Windows.Forms.Form FForm;
        internal AxRM.Interop.ReportMachine.AxRMDataSetX FDataSetX;
        /// <summary>
        /// At most one of FDataTable and FDataView is meant to be bound; lookups test FDataTable
        /// first, and each Init overload clears the other field.
        /// </summary>
        internal System.Data.DataTable FDataTable;
        internal System.Data.DataView FDataView;
        /// <summary>
        /// Zero-based cursor into the bound table's rows, the view's visible rows or FDataRows;
        /// Next advances it with no bound check, so reads depend on the end check having returned
        /// false.
        /// </summary>
        internal int FRecordNo;
        internal bool FIsDetailDataSet;
        /// <summary>
        /// Detail tables whose rows follow this table's cursor; starts as an empty array so the
        /// refresh loop can run before any detail is added.
        /// </summary>
        internal RMDataTable[] FAryDataSets;
        /// <summary>
        /// Child rows of the master's current row, written by the master's InitDetailDataSets;
        /// empty until then.
        /// </summary>
        internal System.Data.DataRow[] FDataRows;
        /// <summary>
        /// Relation the master passes to GetChildRows to fill this table's FDataRows; it must be
        /// set before the master's cursor moves.
        /// </summary>
        internal System.Data.DataRelation FDataRelation;
        protected internal bool Disposed_;
        /// <summary>
        /// Only types whose TypeCode is Object are checked, and among them only byte[] and
        /// SqlBinary count as blobs; string gives TypeCode.String and Guid is an Object type that
        /// is neither, so both return false.
        /// </summary>
        internal bool IsBlobField(System.Type aSystemType)
        {
            bool result;
            result = false;
            System.TypeCode typeCode;
            typeCode = System.Type.GetTypeCode(aSystemType);
            if ((typeCode == System.TypeCode.Object))
            {
                if ((aSystemType.Equals(typeof(byte[])) || aSystemType.Equals(typeof(System.Data.SqlTypes.SqlBinary))))
                {
                    result = true;
                }
            }
            return result;
        }
        
        /// <summary>
        /// For each detail, fetches the child rows of the current master row through the detail's
        /// relation. A cursor outside the rows, for example FRecordNo 3 with 3 rows, gives the
        /// detail an empty array, so its end check reports true at once. With neither a table nor a
        /// view bound, details keep whatever rows they had.
        /// </summary>
        internal void InitDetailDataSets()
        {
            RMDataTable lRMDataTable;
            int count = (FAryDataSets != null) ? FAryDataSets.Length : 0;
            for (int i = 0; i < count; i++)
            {
                lRMDataTable = FAryDataSets[i];
                if (FDataTable != null)
                {
                    if (((FRecordNo >= 0) && (FRecordNo < FDataTable.Rows.Count)))
                    {
                        lRMDataTable.FDataRows = FDataTable.Rows[FRecordNo].GetChildRows(lRMDataTable.DataRelation);
                    }
                    else
                    {
                        lRMDataTable.FDataRows = new System.Data.DataRow[0];
                    }
                }
                else
                {
                    if (FDataView != null)
                    {
                        if (((FRecordNo >= 0) && (FRecordNo < FDataView.Count)))
                        {
                            lRMDataTable.FDataRows = FDataView[FRecordNo].Row.GetChildRows(lRMDataTable.DataRelation);
                        }
                        else
                        {
                            lRMDataTable.FDataRows = new System.Data.DataRow[0];
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Init and First both move to the first row and refresh the details, so details start from
        /// the master's first row.
        /// </summary>
        internal void OnInitEvent(System.Object sender, System.EventArgs e)
        {
            FRecordNo = 0;
            InitDetailDataSets();
        }
        
        internal void OnFirstEvent(System.Object sender, System.EventArgs e)
        {
            FRecordNo = 0;
            InitDetailDataSets();
        }
        
        internal void OnNextEvent(System.Object sender, System.EventArgs e)
        {
            // No upper bound here: once the cursor passes the last row, InitDetailDataSets hands
            // details empty arrays and the end check stops reading.
            FRecordNo++;
            InitDetailDataSets();
        }
        
        internal void OnPriorEvent(System.Object sender, System.EventArgs e)
        {
            if ((FIsDetailDataSet || (FDataTable != null) || (FDataView != null)))
            {
                // Stepping back only from above zero keeps the cursor from going negative; at zero
                // a Prior request is ignored and details are not refreshed.
                if ((FRecordNo > 0))
                {
                    FRecordNo--;
                    InitDetailDataSets();
                }
            }
        }

        /// <summary>
        /// The requested field name is compared ignoring case against one column label only:
        /// Caption when the library call on Caption and ColumnName returns non-zero, otherwise
        /// ColumnName.
        /// </summary>
        private static bool MatchesFieldName([In] ref FieldValueContext context)
        {
            bool result;
            if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(context.lColumn.Caption, context.lColumn.ColumnName) != 0))
            {
                result = (string.Compare(context.e.aFieldName, context.lColumn.Caption, true) == 0);
            }
            else
            {
                result = (string.Compare(context.e.aFieldName, context.lColumn.ColumnName, true) == 0);
            }
            return result;
        }

        /// <summary>
        /// Scans columns in order, and the first match writes the raw cell value to e.aFieldValue,
        /// with DBNull.Value passed through unchanged. When no column matches, aFieldValue is left
        /// as the engine set it.
        /// </summary>
        internal void OnGetFieldValueEvent(System.Object sender, IRMDataSetXEvents_OnGetFieldValueEvent e)
        {
            FieldValueContext context;
            context.e = e;
            if ((FDataTable != null))
            {
                for (int i = 0; i < FDataTable.Columns.Count; i++)
                {
                    context.lColumn = FDataTable.Columns[i];
                    if (MatchesFieldName(ref context))
                    {
                        if (FIsDetailDataSet)
                        {
                            // Detail mode assumes FDataRows come from this same table, so the
                            // column index i found in FDataTable.Columns also indexes the child
                            // row. FRecordNo must point inside the rows, which holds only after an
                            // end-of-data check has returned false.
                            context.e.aFieldValue = FDataRows[FRecordNo][i];
                        }
                        else
                        {
                            // Rows are read by position in the table's Rows collection, in the
                            // table's own row order.
                            context.e.aFieldValue = FDataTable.Rows[FRecordNo][i];
                        }
                        break;
                    }
                }
            }
            else
            {
                // View mode matches against the underlying table's columns, but
                // FDataView[FRecordNo] counts rows in the view's sort and filter order, so the
                // cursor indexes visible rows only.
                if ((FDataView != null))
                {
                    for (int i = 0; i < FDataView.Table.Columns.Count; i++)
                    {
                        context.lColumn = FDataView.Table.Columns[i];
                        if (MatchesFieldName(ref context))
                        {
                            if (FIsDetailDataSet)
                            {
                                // Detail mode reads the same FDataRows as in the table branch; the
                                // view only supplies the column list here.
                                context.e.aFieldValue = FDataRows[FRecordNo][i];
                            }
                            else
                            {
                                context.e.aFieldValue = FDataView[FRecordNo][i];
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same matching rule as MatchesFieldName for the display-text context; both must change
        /// together, or a field could be found for its value but not for its text.
        /// </summary>
        private static bool MatchesFieldDisplayName([In] ref FieldTextContext context)
        {
            bool result;
            if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(context.lColumn.Caption, context.lColumn.ColumnName) != 0))
            {
                result = (string.Compare(context.e.aFieldName, context.lColumn.Caption, true) == 0);
            }
            else
            {
                result = (string.Compare(context.e.aFieldName, context.lColumn.ColumnName, true) == 0);
            }
            return result;
        }

        /// <summary>
        /// Same lookup as OnGetFieldValueEvent, but each cell is turned into text with its type's
        /// default ToString, which for values such as dates and numbers follows the current
        /// culture.
        /// </summary>
        internal void OnGetFieldDisplayTextEvent(System.Object sender, IRMDataSetXEvents_OnGetFieldDisplayTextEvent e)
        {
            FieldTextContext context;
            context.e = e;
            if ((FDataTable != null))
            {
                for (int i = 0; i < FDataTable.Columns.Count; i++)
                {
                    context.lColumn = FDataTable.Columns[i];
                    if (MatchesFieldDisplayName(ref context))
                    {
                        if (FIsDetailDataSet)
                        {
                            context.e.aFieldValue = FDataRows[FRecordNo][i].ToString();
                        }
                        else
                        {
                            context.e.aFieldValue = FDataTable.Rows[FRecordNo][i].ToString();
                        }
                        break;
                    }
                }
            }
            else
            {
                if ((FDataView != null))
                {
                    for (int i = 0; i < FDataView.Table.Columns.Count; i++)
                    {
                        context.lColumn = FDataView.Table.Columns[i];
                        if (MatchesFieldDisplayName(ref context))
                        {
                            if (FIsDetailDataSet)
                            {
                                context.e.aFieldValue = FDataRows[FRecordNo][i].ToString();
                            }
                            else
                            {
                                context.e.aFieldValue = FDataView[FRecordNo][i].ToString();
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Starts from true, so a non-detail table with nothing bound reports end of data at once.
        /// Detail mode compares against FDataRows, treating null as length 0; otherwise it uses the
        /// table row count, then the view count. For example, 2 rows and FRecordNo 2 gives true.
        /// </summary>
        internal void OnCheckEOFEvent(System.Object sender, IRMDataSetXEvents_OnCheckEofEvent e)
        {
            e.aEof = true;
            if (FIsDetailDataSet)
            {
                e.aEof = (FRecordNo >= ((FDataRows != null) ? FDataRows.Length : 0));
            }
            else
            {
                if ((FDataTable != null))
                {
                    e.aEof = (FRecordNo >= FDataTable.Rows.Count);
                }
                else
                {
                    if ((FDataView != null))
                    {
                        e.aEof = (FRecordNo >= FDataView.Count);
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds the control's field definitions from the bound table, or from the view's
        /// underlying table, adding one definition per column in column order.
        /// </summary>
        internal void OnGetFieldListEvent(System.Object sender, System.EventArgs e)
        {
            if ((FDataTable != null || FDataView != null))
            {
                System.Data.DataTable lDataTable;
                lDataTable = null;
                if (FDataTable != null)
                {
                    lDataTable = FDataTable;
                }
                else
                {
                    if (FDataView != null)
                    {
                        lDataTable = FDataView.Table;
                    }
                }
                // The control's Init is called before any AddFieldDef, the same call the public
                // Init methods make when rebinding.
                FDataSetX.Init();
                for (int i = 0; i < lDataTable.Columns.Count; i++)
                {
                    string lFieldName;
                    bool lBlobField;
                    string lFieldCaption;
                    lFieldName = lDataTable.Columns[i].ColumnName;
                    lBlobField = IsBlobField(lDataTable.Columns[i].DataType);
                    lFieldCaption = lDataTable.Columns[i].Caption;
                    // When the library call on the caption and the literal returns 0, the column
                    // name is sent in place of the caption.
                    if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(lFieldCaption, ""))
                    {
                        lFieldCaption = lFieldName;
                    }
                    FDataSetX.AddFieldDef(lFieldName, lFieldCaption, lBlobField);
                }
            }
        }
        
        // Constructor...
        public RMDataTable(System.Windows.Forms.Form ParentForm)
        :
            base()
        {
            // ParentForm is dereferenced for its Controls collection, so it must not be null. The
            // control is created, hosted and hidden before the handlers are attached.
            FForm = ParentForm;
            FDataTable = null;
            FDataView = null;
            // The empty arrays let the end check and InitDetailDataSets work before any rows or
            // details exist.
            FDataRows = new System.Data.DataRow[0];
            FAryDataSets = new RMDataTable[0];
            FDataSetX = new AxRM.Interop.ReportMachine.AxRMDataSetX();
            ParentForm.Controls.Add(FDataSetX);
            FDataSetX.Visible = false;
            // The handlers are attached here, so the control reaches this object only through
            // these eight events.
            FDataSetX.OnInit += new System.EventHandler(OnInitEvent);
            FDataSetX.OnFirst += new System.EventHandler(OnFirstEvent);
            FDataSetX.OnNext += new System.EventHandler(OnNextEvent);
            FDataSetX.OnPrior += new System.EventHandler(OnPriorEvent);
            FDataSetX.OnCheckEof += new IRMDataSetXEvents_OnCheckEofEventHandler(OnCheckEOFEvent);
            FDataSetX.OnGetFieldList += new System.EventHandler(OnGetFieldListEvent);
            FDataSetX.OnGetFieldValue += new IRMDataSetXEvents_OnGetFieldValueEventHandler(OnGetFieldValueEvent);
            FDataSetX.OnGetFieldDisplayText += new IRMDataSetXEvents_OnGetFieldDisplayTextEventHandler(OnGetFieldDisplayTextEvent);
            FIsDetailDataSet = false;
        }

        // Public Methods...

        public virtual void Dispose()
        {
            // Disposed_ makes a second call a no-op; without it, the second call would try to
            // remove and free an FDataSetX that is already null. Init must not be called after
            // Dispose, since it dereferences FDataSetX.
            if ((!Disposed_))
            {
                FForm.Controls.Remove(FDataSetX);
                TObjectHelper.Free(FDataSetX);
                FDataSetX = null;
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Binds a table and drops any view; the cursor is not reset here but on the control's next
        /// init or first event.
        /// </summary>
        public void Init(System.Windows.Forms.Form aOwner, string AliasName, System.Data.DataTable aDataTable)
        {
            FDataSetX.Init();
            FDataSetX.AliasName = AliasName;
            FDataView = null;
            FDataTable = aDataTable;
        }
        
        /// <summary>
        /// Binds a view and clears FDataTable, so the lookups take their view branches.
        /// </summary>
        public void Init(System.Windows.Forms.Form aOwner, string AliasName, System.Data.DataView aDataView)
        {
            FDataSetX.Init();
            FDataSetX.AliasName = AliasName;
            FDataTable = null;
            FDataView = aDataView;
            FDataTable = null;
        }
        
        // Public Properties...
        [Browsable(false)]
        public System.Data.DataRelation DataRelation
        {
            get
            {
                return FDataRelation;
            }
            set
            {
                FDataRelation = value;
            }
        }
        
        // Methods from System.TObject...
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        /// <summary>
        /// These members forward to TObjectHelper. The static ones take the factory as Self, which
        /// is the object whose type handle was recorded in its constructor.
        /// </summary>
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4u)]
        public static string ClassName(RMDataTableFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(RMDataTableFactory Self, [In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(RMDataTableFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4u)]
        public static Type ClassInfo(RMDataTableFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(RMDataTableFactory Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(RMDataTableFactory Self, [In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(RMDataTableFactory Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static RMDataTable()
        {
            // Makes sure the unit class constructor, and through it the runtime library unit, has
            // run before any RMDataTable is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RMReportEngine.Units.RMReportEngine).TypeHandle);
        }
    }
}
namespace RMReportEngine
{
    [TUnitName("RMReportEngine")]
    public partial class RMReportPreview : Component, IDisposable
    {
        //
        // Nested type: RMReportPreviewFactory
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class RMReportPreviewFactory : __na21253d601aa31a4612b438b
        {
            // Constructor...
            public RMReportPreviewFactory()
            {
                // Ties this factory to RMReportPreview for the class-info helpers.
                FInstanceTypeHandle = typeof(RMReportPreview).TypeHandle;
            }
            // Static initialization...
            static RMReportPreviewFactory()
            {
                FClassInfo = new RMReportPreview.RMReportPreviewFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RMReportPreview).TypeHandle);
            }

            /// <summary>
            /// Neither overload needs a form, because the preview object is created directly rather
            /// than hosted as a control.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new RMReportPreview();
            }
            
            public virtual object __n44d8890f883820620ec58307(System.ComponentModel.IContainer Container)
            {
                return new RMReportPreview(Container);
            }
            
        }
        
        
        //
        // Fields...
        private System.ComponentModel.Container Components;
        /// <summary>
        /// COM object created in the constructor and released with Marshal.ReleaseComObject in the
        /// public Dispose; it is not a form control.
        /// </summary>
        internal RM.Interop.ReportMachine.RMReportPreviewXClass FReportPreview;
        /// <summary>
        /// A single handler rather than a multicast list, replaced by each subscription to
        /// OnBtnExitClick.
        /// </summary>
        internal TRMOnBtnExitClickEvent FOnBtnExitClick;
        protected internal bool Disposed_;
        private void InitializeComponent()
        {
            Components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// Disposes only the Components container when Disposing is true. The COM object is
        /// released by the public Dispose, whose base.Dispose call runs this method with true.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            {
                if ((Disposing))
                {
                    if ((Components != null))
                    {
                        Components.Dispose();
                    }
                }
                base.Dispose(Disposing);
            }
        }
        
        /// <summary>
        /// When no handler is stored, the exit click is dropped silently.
        /// </summary>
        internal void MyOnBtnExitEvent()
        {
            if ((FOnBtnExitClick != null))
            {
                FOnBtnExitClick();
            }
        }
        
        // Constructor...
        public RMReportPreview()
        :
            base()
        {
            InitializeComponent();
            FReportPreview = new RM.Interop.ReportMachine.RMReportPreviewXClass();
            // Subscribing in the constructor means exit clicks reach MyOnBtnExitEvent even before
            // any consumer sets a handler.
            FReportPreview.OnBtnExitClick += new RM.Interop.ReportMachine.IRMReportPreviewXEvents_OnBtnExitClickEventHandler(this.MyOnBtnExitEvent);
        }

        public RMReportPreview(System.ComponentModel.IContainer Container)
        :
            this()
        {
            // Chains to the parameterless constructor first, so the preview object exists before
            // the component joins the container.
            Container.Add(this);
        }

        // Public Methods...

        public virtual void Dispose()
        {
            if ((!Disposed_))
            {
                if (FReportPreview != null)
                {
                    // ReleaseComObject drops this wrapper's reference; the field is then nulled,
                    // so a later call cannot reach the released object.
                    Marshal.ReleaseComObject(FReportPreview);
                }
                FReportPreview = null;
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Synchronized instance methods lock on this object, so the getter and setter never
        /// interleave with the event accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRMOnBtnExitClickEvent get_OnBtnExitClick()
        {
            return FOnBtnExitClick;
        }

        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBtnExitClick(TRMOnBtnExitClickEvent Value)
        {
            FOnBtnExitClick = Value;
        }

        #region " Events "
        /// <summary>
        /// Adding replaces the stored handler instead of combining: after adding A then B, only B
        /// runs. Removing clears the handler only when it is the current one, so removing A
        /// afterwards leaves B in place.
        /// </summary>
        public event TRMOnBtnExitClickEvent OnBtnExitClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnBtnExitClick(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnBtnExitClick() == value)
                {
                    set_OnBtnExitClick(null);
                }
            }
        }
        #endregion

        static RMReportPreview()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RMReportEngine.Units.RMReportEngine).TypeHandle);
        }
    }
}
