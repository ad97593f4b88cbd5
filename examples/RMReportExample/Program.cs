// Binds a table and a sorted view to a report, prepares it and saves the prepared report to the
// path given on the command line, then prints its lines.
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RM.Interop.ReportMachine;
using RMReportEngine;

internal static class Program
{
    private static void Main(string[] args)
    {
        Form form = new Form();
        RMReport report = new RMReport(form);
        report.Init(form, TxRMReportType.rmrtReport);

        DataTable customers = new DataTable("Customers");
        customers.Columns.Add("Id", typeof(int));
        customers.Columns.Add("Name", typeof(string)).Caption = "Customer";
        customers.Rows.Add(1, "Walker");
        customers.Rows.Add(2, "Adams");
        customers.Rows.Add(3, "Moreno");
        report.AddDataSet(customers, "Customers");
        report.AddDataSet(new DataView(customers, "", "Name", DataViewRowState.CurrentRows), "ByName");
        report["Title"] = "Customer list";

        report.PrepareReport();
        report.SavePreparedReportToFile(args[0]);
        Console.WriteLine(report["Title"]);
        Console.Write(File.ReadAllText(args[0]));
        report.Dispose();
    }
}
