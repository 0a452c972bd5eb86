// A POS application's part for the fiscal printer: FiscalReceipt.exe PORT BAUD
// opens GenericFiscalPrinter on the line, prints a fiscal receipt, a non-fiscal text and an X report,
// and closes the printer.
using System;
using Microsoft.PointOfService;
using Zendedor.Devices;

namespace Zendedor.Examples
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            GenericFiscalPrinter printer = new GenericFiscalPrinter(args[0], int.Parse(args[1]));
            try
            {
                printer.Open();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("The fiscal printer on " + args[0] + " could not be opened: " + e.Message);
                return 1;
            }
            printer.Claim(1000);
            printer.DeviceEnabled = true;

            printer.BeginFiscalReceipt(true);
            printer.PrintRecItem("BREAD", 0, 2000, 1, 3, "");
            printer.PrintRecItem("MILK", 0, 1000, 1, 2, "");
            printer.PrintRecItemAdjustment(FiscalAdjustment.AmountDiscount, "MILK OFFER", 1, 1);
            printer.PrintRecSubtotalAdjustment(FiscalAdjustment.PercentageDiscount, "CARD", 10);
            printer.PrintRecTotal(7, 10, "CONTANTI");
            printer.EndFiscalReceipt(false);

            printer.BeginNonFiscal();
            printer.PrintNormal(FiscalPrinterStations.Receipt, "THANK YOU\r\nSEE YOU SOON");
            printer.EndNonFiscal();

            printer.PrintXReport();
            printer.port.BaseStream.Flush();
            printer.Close();
            Console.WriteLine("Printed on " + args[0] + ".");
            return 0;
        }
    }
}
