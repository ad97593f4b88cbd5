using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxRM.Interop.ReportMachine;
using RM.Interop.ReportMachine;
using RMReportEngine;
using Xunit;

// The forms share one display connection under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RMReportTests
{
    /// <summary>
    /// Init is expected to put exactly one engine on the form. Engine relies on that through
    /// Single, which throws on none or on two, so every call also checks it.
    /// </summary>
    private static RMReport NewReport(out Form form)
    {
        form = new Form();
        RMReport report = new RMReport(form);
        report.Init(form, TxRMReportType.rmrtReport);
        return report;
    }

    private static AxRMReportEngine Engine(Form form)
    {
        return form.Controls.OfType<AxRMReportEngine>().Single();
    }

    private static AxRMDataSetX DataSet(Form form, string alias)
    {
        // First throws when no data set has the alias. The comparison here is case-sensitive, even
        // where the wrapper is expected to match a master name regardless of case.
        return form.Controls.OfType<AxRMDataSetX>().First(d => d.AliasName == alias);
    }

    private static string[] Prepared(RMReport report)
    {
        // Each call writes a new temporary file and reads it back, so the result is exactly what
        // SavePreparedReportToFile wrote, split into lines.
        string path = Path.GetTempFileName();
        report.SavePreparedReportToFile(path);
        return File.ReadAllLines(path);
    }

    /// <summary>Plays the engine: every text of one field, from the first record to end of data.</summary>
    private static string[] Read(AxRMDataSetX dataSet, string field)
    {
        var texts = new System.Collections.Generic.List<string>();
        // Eof is asked before every read, as in the stub engine's PrepareReport, so a data set
        // that is at its end straight after First gives an empty array.
        for (dataSet.First(); !dataSet.Eof(); dataSet.Next())
        {
            texts.Add(dataSet.GetFieldDisplayText(field));
        }
        return texts.ToArray();
    }

    /// <summary>
    /// The rows keep insertion order: Walker, Adams, Moreno. Id keeps its default caption, the
    /// column name, while Name is captioned Customer, and field lookups and the field list go by
    /// that caption.
    /// </summary>
    private static DataTable Customers()
    {
        DataTable table = new DataTable("Customers");
        table.Columns.Add("Id", typeof(int));
        table.Columns.Add("Name", typeof(string)).Caption = "Customer";
        table.Rows.Add(1, "Walker");
        table.Rows.Add(2, "Adams");
        table.Rows.Add(3, "Moreno");
        return table;
    }

    private static RMReport MasterDetail(out Form form, string masterName)
    {
        DataSet data = new DataSet();
        DataTable orders = data.Tables.Add("Orders");
        orders.Columns.Add("Id", typeof(int));
        DataTable lines = data.Tables.Add("Lines");
        lines.Columns.Add("OrderId", typeof(int));
        lines.Columns.Add("Item", typeof(string));
        // Order 1 gets pen and pad, with ink for order 2 added between them, so the detail must
        // filter by the relation and not by row position. masterName lets a test name the master
        // in another case or name one that was never added.
        orders.Rows.Add(1);
        orders.Rows.Add(2);
        lines.Rows.Add(1, "pen");
        lines.Rows.Add(2, "ink");
        lines.Rows.Add(1, "pad");
        DataRelation relation = data.Relations.Add(orders.Columns["Id"], lines.Columns["OrderId"]);
        RMReport report = NewReport(out form);
        report.AddDataSet(orders, "Orders");
        report.AddDetailDataSet(lines, "Lines", masterName, relation);
        return report;
    }

    /// <summary>
    /// DesignMode answers true, so a report given this site counts as sitting in a designer. It has
    /// no container and offers no services.
    /// </summary>
    private sealed class DesignSite : ISite
    {
        public DesignSite(IComponent component) { Component = component; }
        public IComponent Component { get; private set; }
        public IContainer Container { get { return null; } }
        public bool DesignMode { get { return true; } }
        public string Name { get; set; }
        public object GetService(Type serviceType) { return null; }
    }

    // One test a job.

    [Fact]
    public void InitCreatesOneHiddenEngineWithTheOptionsAndReusesIt()
    {
        Form form = new Form();
        RMReport report = new RMReport(form);
        report.ShowProgress = false;
        report.ThreadPrepareReport = false;
        report.ShowPrintDialog = false;
        report.ModifyPrepared = true;
        report.Init(form, TxRMReportType.rmrtReport);
        AxRMReportEngine engine = Engine(form);
        Assert.False(engine.Visible);
        Assert.False(engine.ShowProgress);
        Assert.False(engine.ThreadPrepareReport);
        Assert.False(engine.ShowPrintDialog);
        Assert.True(engine.ModifyPrepared);
        // A second Init on the same form must reuse the engine rather than add one; Engine's
        // Single would also fail on two.
        report.Init(form, TxRMReportType.rmrtReport);
        Assert.Same(engine, Engine(form));
    }

    [Fact]
    public void PrepareReportPrintsTheTableRowsAndTheViewRowsInTheViewsOrder()
    {
        Form form;
        RMReport report = NewReport(out form);
        DataTable customers = Customers();
        report.AddDataSet(customers, "Table");
        // A sort of Name DESC gives Walker, Moreno, Adams. The table's lines come first because
        // its data set was added first, and each line is the alias followed by the Id and Name
        // texts.
        report.AddDataSet(new DataView(customers, "", "Name DESC", DataViewRowState.CurrentRows), "View");
        Assert.True(report.PrepareReport());
        Assert.Equal(new[]
        {
            "Table\t1\tWalker", "Table\t2\tAdams", "Table\t3\tMoreno",
            "View\t1\tWalker", "View\t3\tMoreno", "View\t2\tAdams"
        }, Prepared(report));
    }

    [Fact]
    public void DetailReadsTheChildRowsOfTheCurrentMasterRow()
    {
        Form form;
        // ORDERS differs in case from the alias Orders, yet the detail is expected to attach to
        // it.
        MasterDetail(out form, "ORDERS");
        AxRMDataSetX master = DataSet(form, "Orders");
        AxRMDataSetX detail = DataSet(form, "Lines");
        // Moving the master is all it takes: the detail's own First then starts over within the
        // current order's child rows.
        master.First();
        Assert.Equal(new[] { "pen", "pad" }, Read(detail, "Item"));
        master.Next();
        Assert.Equal(new[] { "ink" }, Read(detail, "Item"));
        // This Next goes past order 2, the last order, so the detail has no rows left to read.
        master.Next();
        Assert.Empty(Read(detail, "Item"));
    }

    [Fact]
    public void ReportDataSurvivesAFileAndAStream()
    {
        Form form;
        RMReport report = NewReport(out form);
        string path = Path.GetTempFileName();
        MemoryStream stream = new MemoryStream();
        report.ReportData = new byte[] { 1, 2, 3 };
        report.SaveToFile(path);
        report.SaveReportToStream(stream);
        report.NewReport();
        // NewReport must empty ReportData, so the equality that follows proves the bytes really
        // came back from the file.
        Assert.Empty(report.ReportData);
        report.LoadFromFile(path);
        Assert.Equal(new byte[] { 1, 2, 3 }, report.ReportData);
        Assert.Equal(path, report.FileName);
        report.NewReport();
        // The save leaves the stream at its end; without rewinding, the load would copy no bytes.
        stream.Position = 0;
        report.LoadReportFromStream(stream);
        Assert.Equal(new byte[] { 1, 2, 3 }, report.ReportData);
    }

    [Fact]
    public void PreparedReportIsSavedLoadedAndExported()
    {
        Form form;
        RMReport report = NewReport(out form);
        report.AddDataSet(Customers(), "Customers");
        report.PrepareReport();
        string saved = Path.GetTempFileName();
        report.SavePreparedReportToFile(saved);

        Form otherForm;
        // This report prepares nothing itself. Its export can only hold what was loaded from the
        // file: three lines, one per customer.
        RMReport other = NewReport(out otherForm);
        other.LoadPreparedReportFromFile(saved);
        string exported = Path.GetTempFileName();
        other.ExportToHtml(exported);
        Assert.Equal(3, File.ReadAllLines(exported).Length);
        Assert.Equal(File.ReadAllLines(saved), File.ReadAllLines(exported));
    }

    [Fact]
    public void PagesAreAddedCountedAndDeleted()
    {
        Form form;
        RMReport report = NewReport(out form);
        Assert.NotNull(report.AddReportPage());
        Assert.NotNull(report.AddGridPage());
        Assert.NotNull(report.AddDialogPage());
        Assert.NotNull(report.AddCellPage());
        // There are four pages, one of each kind. Here PageCount is a method on the wrapper,
        // though the engine exposes it as a property.
        Assert.Equal(4, report.PageCount());
        report.DeletePage(0);
        Assert.Equal(3, report.PageCount());
    }

    [Fact]
    public void VariablesAreSetAndRead()
    {
        Form form;
        RMReport report = NewReport(out form);
        int asked = 0;
        // asked counts OnGetValue calls. Names found among the report or global variables,
        // including Title set through the indexer, must not raise it; only the unknown name does,
        // once, and reads as null.
        report.OnGetValue += (sender, e) => asked++;
        report.AddVariable("Total", 12, false);
        report.AddGlobalVariable("Company", "Acme", true);
        report["Title"] = "Orders";
        Assert.Equal(12, report["Total"]);
        Assert.Equal("Acme", report["Company"]);
        Assert.Equal("Orders", report["Title"]);
        Assert.Equal(0, asked);
        Assert.Null(report["Missing"]);
        Assert.Equal(1, asked);
    }

    [Fact]
    public void AHandlerSetBeforeInitRunsWhenTheEnginePrepares()
    {
        Form form = new Form();
        RMReport report = new RMReport(form);
        int printed = 0;
        // The handler is attached before Init creates the engine, so the wrapper must pass it on
        // later. Three customers give three calls.
        report.OnBeforePrint += (sender, e) => printed++;
        report.Init(form, TxRMReportType.rmrtReport);
        report.AddDataSet(Customers(), "Customers");
        report.PrepareReport();
        Assert.Equal(3, printed);
    }

    [Fact]
    public void ToBorlandColorPutsBlueHighAndRedLow()
    {
        // Red 0x11, green 0x22 and blue 0x33 become 0x332211: red sits in the low byte and blue in
        // the third.
        Assert.Equal(0x332211, new RMReport().ToBorlandColor(Color.FromArgb(0x11, 0x22, 0x33)));
    }

    [Fact]
    public void DisposeTakesTheDataSetsOffTheFormAndFreesTheEngine()
    {
        Form form;
        RMReport report = MasterDetail(out form, "Orders");
        AxRMReportEngine engine = Engine(form);
        report.Dispose();
        // The master and the detail data sets must both leave the form's controls.
        Assert.Empty(form.Controls.OfType<AxRMDataSetX>());
        Assert.True(engine.IsDisposed);
        // A second Dispose must not throw.
        report.Dispose();
    }

    [Fact]
    public void PreviewExitButtonRunsTheLastHandlerSet()
    {
        RMReportPreview preview = new RMReportPreview(new Container());
        string ran = "";
        TRMOnBtnExitClickEvent first = () => ran += "first";
        TRMOnBtnExitClickEvent second = () => ran += "second";
        // Only one handler is expected to be kept. Adding second replaces first; removing first,
        // which is no longer stored, changes nothing; removing second leaves no handler, so a
        // click runs nothing.
        preview.OnBtnExitClick += first;
        preview.OnBtnExitClick += second;
        preview.FReportPreview.ClickBtnExit();
        Assert.Equal("second", ran);
        preview.OnBtnExitClick -= first;
        preview.FReportPreview.ClickBtnExit();
        Assert.Equal("secondsecond", ran);
        preview.OnBtnExitClick -= second;
        preview.FReportPreview.ClickBtnExit();
        Assert.Equal("secondsecond", ran);
    }

    [Fact]
    public void FactoriesCreateTheirClassesAndDataTableAnswersClassCalls()
    {
        Form form = new Form();
        // The factory method is called with a form, a container or no argument, and each call must
        // return the class the factory stands for.
        Assert.IsType<RMReport>(new RMReport.RMReportFactory().__n44d8890f883820620ec58307(form));
        Assert.IsType<RMReport>(new RMReport.RMReportFactory().__n44d8890f883820620ec58307(new Container()));
        Assert.IsType<RMReport>(new RMReport.RMReportFactory().__n44d8890f883820620ec58307());
        Assert.IsType<RMReportPreview>(new RMReportPreview.RMReportPreviewFactory().__n44d8890f883820620ec58307());
        Assert.IsType<RMReportPreview>(new RMReportPreview.RMReportPreviewFactory().__n44d8890f883820620ec58307(new Container()));
        RMDataTable table = (RMDataTable)new RMDataTable.RMDataTableFactory().__n44d8890f883820620ec58307(form);

        // ClassType must return this nested factory, and the very same object on every call.
        RMDataTable.RMDataTableFactory cls = (RMDataTable.RMDataTableFactory)table.ClassType();
        Assert.Same(cls, table.ClassType());
        Assert.Equal("RMDataTable", RMDataTable.ClassName(cls));
        Assert.True(RMDataTable.ClassNameIs(cls, "rmdatatable"));
        Assert.Equal(typeof(RMDataTable), RMDataTable.ClassInfo(cls));
        // A class reference inherits from its parent's reference; the unrelated report factory
        // gives false.
        Assert.True(RMDataTable.InheritsFrom(cls, RMDataTable.ClassParent(cls)));
        Assert.False(RMDataTable.InheritsFrom(cls, new RMReport.RMReportFactory()));
        Assert.Equal("Free", RMDataTable.MethodName(cls, RMDataTable.MethodAddress(cls, "Free")));
        Assert.Null(RMDataTable.MethodAddress(cls, "NoSuchMethod"));
        // FieldAddress reads the private field FForm, which must be the form the table was made
        // with.
        Assert.Same(form, table.FieldAddress("FForm"));
        Assert.Null(table.FieldAddress("NoSuchField"));
        // Free is expected to take the table's data set off the form.
        table.Free();
        Assert.Empty(form.Controls.OfType<AxRMDataSetX>());
    }

    // The rules the jobs rest on.

    [Fact]
    public void FieldsAreListedAndMatchedByCaptionElseByColumnName()
    {
        Form form;
        RMReport report = NewReport(out form);
        DataTable table = Customers();
        // Note's caption is set to empty, yet it is expected to be listed as Note, so an empty
        // caption falls back to the column name. Only the byte[] column counts as a blob.
        table.Columns.Add("Note", typeof(string)).Caption = "";
        table.Columns.Add("Photo", typeof(byte[]));
        report.AddDataSet(table, "Customers");
        AxRMDataSetX dataSet = DataSet(form, "Customers");
        RMFieldDef[] fields = dataSet.GetFieldList();
        Assert.Equal(new[] { "Id", "Customer", "Note", "Photo" }, fields.Select(f => f.Caption));
        Assert.Equal(new[] { false, false, false, true }, fields.Select(f => f.IsBlob));
        dataSet.First();
        // Lookups ignore case. CUSTOMER finds the Name column through its caption, while the plain
        // column name Name finds nothing and gives empty text. id finds Id as a value, and an
        // unknown name gives null.
        Assert.Equal("Walker", dataSet.GetFieldDisplayText("CUSTOMER"));
        Assert.Equal("", dataSet.GetFieldDisplayText("Name"));
        Assert.Equal(1, dataSet.GetFieldValue("id"));
        Assert.Null(dataSet.GetFieldValue("Unknown"));
    }

    [Fact]
    public void EndOfDataComesAfterTheLastRowAndPriorStopsAtTheFirst()
    {
        Form form;
        RMReport report = NewReport(out form);
        DataTable customers = Customers();
        report.AddDataSet(customers, "Customers");
        report.AddDataSet(customers.Clone(), "Empty");
        AxRMDataSetX dataSet = DataSet(form, "Customers");
        Assert.Equal(3, Read(dataSet, "Id").Length);
        Assert.True(dataSet.Eof());
        // Once past the end, five Prior calls must stop at the first row instead of going before
        // it, so Id reads 1.
        for (int i = 0; i < 5; i++)
        {
            dataSet.Prior();
        }
        Assert.Equal("1", dataSet.GetFieldDisplayText("Id"));
        // Clone copies the columns but no rows, so this data set is at its end at once.
        Assert.Empty(Read(DataSet(form, "Empty"), "Id"));
    }

    [Fact]
    public void ADetailWithAnUnknownMasterIsNotAdded()
    {
        Form form;
        // No data set is named Invoices, so the detail is dropped and only the master stays on the
        // form.
        MasterDetail(out form, "Invoices");
        Assert.Equal(new[] { "Orders" }, form.Controls.OfType<AxRMDataSetX>().Select(d => d.AliasName));
    }

    [Fact]
    public void AnEventKeepsOnlyTheStoredHandlerAndRemovingItUnhooksTheEngine()
    {
        Form form;
        RMReport report = NewReport(out form);
        report.AddDataSet(Customers(), "Customers");
        string ran = "";
        TRMOnBeforePrintBandEvent first = (sender, e) => ran += "1";
        TRMOnBeforePrintBandEvent second = (sender, e) => ran += "2";
        report.OnBeforePrintBand += first;
        report.OnBeforePrintBand += second;
        // first was already replaced by second, so removing it changes nothing; three rows give
        // 222.
        report.OnBeforePrintBand -= first;
        report.PrepareReport();
        Assert.Equal("222", ran);
        report.OnBeforePrintBand -= second;
        report.PrepareReport();
        Assert.Equal("222", ran);
        // After second is removed, the engine's private field of the same name is expected to be
        // null, meaning the wrapper unhooked the engine and did not just stop forwarding.
        Assert.Null(typeof(AxRMReportEngine).GetField("OnBeforePrintBand", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Engine(form)));
    }

    [Fact]
    public void WithoutAFormOrInTheDesignerTheEngineIsLeftAlone()
    {
        RMReport report = new RMReport(new Container());
        report.ScriptText = "script";
        report.FileName = "report.rmf";
        report.PrinterName = "printer";
        report.ReportData = new byte[] { 1 };
        // A report made on a container has no engine. The values set above are not expected to
        // carry over into the engine that Init creates later.
        Assert.Null(report.FReport);

        Form form = new Form();
        report.Init(form, TxRMReportType.rmrtReport);
        Assert.Equal("", report.ScriptText);
        Assert.Equal("", report.FileName);
        Assert.Empty(report.ReportData);
        // Null is expected to read back as an empty array.
        report.ReportData = null;
        Assert.Empty(report.ReportData);
        report.ScriptText = "script";
        Assert.Equal("script", report.ScriptText);

        // This report has a form but a site in design mode. It is expected to stay without an
        // engine and to read its texts as empty.
        RMReport designed = new RMReport(new Form());
        designed.Site = new DesignSite(designed);
        Assert.Equal("", designed.ScriptText);
        Assert.Equal("", designed.FileName);
        Assert.Equal("", designed.PrinterName);
        Assert.Null(designed.FReport);
    }
}
