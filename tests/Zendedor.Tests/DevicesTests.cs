/*
 * Runs the generic fiscal and receipt printer service objects against a PrinterLine and compares
 * the text that reaches the far end with the expected codes. The tests check the required order of
 * Open, Claim and DeviceEnabled: steps taken too early have no effect and raise no error. They
 * also check that fiscal output is sent only while a receipt or non-fiscal document is open, and
 * that reports are sent only when none is open. Because a line accumulates everything written
 * since it was created, every expected string starts with what Open writes.
 */
using System.IO;
using Microsoft.PointOfService;
using Xunit;
using Zendedor.Devices;

namespace Zendedor.Tests
{
    public class DevicesTests
    {
        /// <summary>
        /// Opens, claims and enables in the only order that takes effect; the text Open writes
        /// stays on the line and heads the later expected strings.
        /// </summary>
        private static GenericFiscalPrinter OpenFiscal(PrinterLine line)
        {
            GenericFiscalPrinter printer = new GenericFiscalPrinter(line.Port, 9600);
            printer.Open();
            printer.Claim(1000);
            printer.DeviceEnabled = true;
            return printer;
        }

        [Fact]
        public void OpenResetsTheFiscalPrinterEnablingFollowsTheClaimAndCloseReleasesThePort()
        {
            using (PrinterLine line = new PrinterLine())
            {
                GenericFiscalPrinter printer = new GenericFiscalPrinter(line.Port, 9600);
                // Before Open, Claim and DeviceEnabled are ignored quietly, so both still read
                // false.
                printer.Claim(1000);
                printer.DeviceEnabled = true;
                Assert.False(printer.Claimed);
                Assert.False(printer.DeviceEnabled);

                printer.Open();
                // Open writes a fixed two-character sequence to the line; Read waits until it has
                // arrived.
                Assert.Equal("kK", line.Read("kK"));
                printer.Claim(1000);
                printer.DeviceEnabled = true;
                Assert.True(printer.Claimed);
                Assert.True(printer.DeviceEnabled);
                printer.DeviceEnabled = false;
                Assert.False(printer.DeviceEnabled);

                printer.Close();
                // The port field is read directly to prove Close shut the serial port and dropped
                // the claim.
                Assert.False(printer.port.IsOpen);
                Assert.False(printer.Claimed);
                printer.Open();
                // Reopening writes the same sequence again, and the line keeps everything, so the
                // text is now that sequence twice.
                Assert.Equal("kKkK", line.Read("kKkK"));
            }
        }

        [Fact]
        public void AFailedOpenThrowsAndLeavesTheFiscalPrinterUnclaimed()
        {
            // The path does not exist, so Open fails with an IOException subtype and a later Claim
            // is not honoured.
            GenericFiscalPrinter printer = new GenericFiscalPrinter("/nonexistent/line", 9600);
            Assert.ThrowsAny<IOException>(() => printer.Open());
            printer.Claim(1000);
            Assert.False(printer.Claimed);
        }

        [Fact]
        public void AFiscalReceiptSendsItsLinesInThePrinterCodes()
        {
            using (PrinterLine line = new PrinterLine())
            {
                GenericFiscalPrinter printer = OpenFiscal(line);
                // An item printed before BeginFiscalReceipt is absent from the expected text, as
                // is the total after EndFiscalReceipt.
                printer.PrintRecItem("OUTSIDE", 0, 1000, 1, 1, "");
                printer.BeginFiscalReceipt(true);
                printer.PrintRecItem("BREAD", 0, 2500, 1, 3.99m, "");
                // Amounts given as negative appear unsigned in the expected text: -1.5 is sent as
                // 1.5 and -3 as 3.
                printer.PrintRecItemAdjustment(FiscalAdjustment.AmountDiscount, "D1", -1.5m, 1);
                printer.PrintRecItemAdjustment(FiscalAdjustment.PercentageDiscount, "D2", 10, 1);
                printer.PrintRecItemAdjustment(FiscalAdjustment.AmountSurcharge, "S1", 2, 1);
                printer.PrintRecItemAdjustment(FiscalAdjustment.PercentageSurcharge, "S2", 5, 1);
                printer.PrintRecSubtotalAdjustment(FiscalAdjustment.PercentageDiscount, "T1", 10);
                printer.PrintRecSubtotalAdjustment(FiscalAdjustment.PercentageSurcharge, "T2", 5);
                printer.PrintRecSubtotalAdjustment(FiscalAdjustment.AmountDiscount, "T3", -3);
                printer.PrintRecSubtotalAdjustment(FiscalAdjustment.AmountSurcharge, "T4", 4);
                // OTHER, which matches no known description, is expected with the same trailing
                // code as BUONI PASTO; among the totals, OTHER gets the same code as CONTANTI.
                printer.PrintRecNotPaid("BUONI PASTO", 5.5m);
                printer.PrintRecNotPaid("COUPON", 2);
                printer.PrintRecNotPaid("OTHER", 1);
                printer.PrintRecTotal(0, 12.5m, "CONTANTI");
                printer.PrintRecTotal(0, 7, "CARTA CREDITO");
                printer.PrintRecTotal(0, 3, "OTHER");
                printer.EndFiscalReceipt(false);
                printer.PrintRecTotal(0, 9, "CONTANTI");
                // The X report after the receipt is sent, and Read waits for its code.
                printer.PrintXReport();

                Assert.Equal("kK" + "\"BREAD\"2.5*3.99H1R" + "\"D1\"1.5H*3M" + "\"D2\"10*1M" + "\"S1\"2H*7M" + "\"S2\"5*5M"
                             + "\"T1\"10*2M" + "\"T2\"5*6M" + "\"T3\"3H*4M" + "\"T4\"4H*8M"
                             + "5.5H5T" + "2H6T" + "1H5T" + "12.5H1T" + "7H3T" + "3H1T" + "1f", line.Read("1f"));
            }
        }

        [Fact]
        public void ANonFiscalDocumentQuotesEachLine()
        {
            using (PrinterLine line = new PrinterLine())
            {
                GenericFiscalPrinter printer = OpenFiscal(line);
                // Text printed outside BeginNonFiscal is not sent.
                printer.PrintNormal(FiscalPrinterStations.Receipt, "OUTSIDE");
                printer.BeginNonFiscal();
                // Each line of a multi-line string is quoted on its own, and the lines are joined
                // by @. A leading or trailing line break therefore yields a bare @, and the escape
                // character is sent in the changed form shown in the expected text.
                printer.PrintNormal(FiscalPrinterStations.Receipt, "X\r\nY");
                printer.PrintNormal(FiscalPrinterStations.Receipt, "\r\nX\r\n");
                printer.PrintNormal(FiscalPrinterStations.Receipt, "A\u001bB\r\nC");
                printer.PrintNormal(FiscalPrinterStations.Receipt, "A\u001bB");
                printer.EndNonFiscal();

                Assert.Equal("kKj" + "\"X\"@\"Y\"" + "@\"X\"@" + "\"A~B~\"@\"C\"" + "\"A~B~\"" + "J", line.Read("J"));
            }
        }

        [Fact]
        public void ReportsAreRefusedWhileADocumentIsOpen()
        {
            using (PrinterLine line = new PrinterLine())
            {
                GenericFiscalPrinter printer = OpenFiscal(line);
                // With a fiscal receipt open, both reports and BeginNonFiscal send nothing. Only
                // after EndFiscalReceipt do the X and Z reports go out, which gives the expected
                // string below.
                printer.BeginFiscalReceipt(true);
                printer.PrintXReport();
                printer.PrintZReport();
                printer.BeginNonFiscal();
                printer.EndFiscalReceipt(true);
                printer.PrintXReport();
                printer.PrintZReport();

                Assert.Equal("kK1f1F", line.Read("1F"));
            }
        }

        [Fact]
        public void TheReceiptPrinterOpensClaimsEnablesAndWritesToItsLine()
        {
            using (PrinterLine line = new PrinterLine())
            {
                // The receipt printer follows the same order: Claim before Open is ignored, and
                // enabling after Open but before Claim is ignored too.
                GenericPosPrinter printer = new GenericPosPrinter(line.Port, 9600);
                printer.Claim(1000);
                printer.DeviceEnabled = true;
                Assert.False(printer.Claimed);

                printer.Open();
                printer.DeviceEnabled = true;
                Assert.False(printer.DeviceEnabled);
                printer.Claim(1000);
                printer.DeviceEnabled = true;
                Assert.True(printer.DeviceEnabled);
                // The test writes to the port directly to show the line carries bytes once the
                // device is enabled.
                printer.port.Write("HELLO");

                Assert.Equal("HELLO", line.Read("HELLO"));
            }
        }
    }
}
