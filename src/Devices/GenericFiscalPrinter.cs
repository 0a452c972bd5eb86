/*
 * Drives a fiscal printer over a serial line as a POS for .NET FiscalPrinter service object,
 * turning receipt calls into short text commands written straight to a SerialPort. No shown method
 * reads anything back from the port: each working method checks in-memory flags, builds a command
 * string and writes it. Open must come first; it opens the port and sends the reset pair, and
 * Claim, the two Begin methods, the X and Z reports and ResetPrinter do nothing until then. One
 * documentopen flag is shared by fiscal receipts and non-fiscal documents: Begin calls set it,
 * line, adjustment, payment and PrintNormal calls write only while it is set, and reports are
 * written only while it is clear.
 */
using System;
using System.IO.Ports;
using Microsoft.PointOfService;

namespace Zendedor.Devices
{
    /// <summary>
    /// Each instance owns the single SerialPort built in its constructor and keeps it for its whole
    /// life, so every Open, including one after Close, uses that same object and its settings.
    /// </summary>
    public class GenericFiscalPrinter : FiscalPrinter
    {
        /// <summary>
        /// Set by BeginFiscalReceipt or BeginNonFiscal and cleared by EndFiscalReceipt,
        /// EndNonFiscal or Close. It does not record which kind of document is open, so
        /// EndNonFiscal also ends a fiscal receipt and sends J, and EndFiscalReceipt ends a
        /// non-fiscal document without sending J.
        /// </summary>
        private bool documentopen = false;
        /// <summary>
        /// True from a successful _port.Open inside Open until Close. It gates Claim, both Begin
        /// methods, the two reports and ResetPrinter. A port opened directly through the port
        /// property leaves it false, so those methods still do nothing.
        /// </summary>
        private bool isopen = false;
        /// <summary>
        /// Set only by Claim while the port is open and cleared only by Close; the DeviceEnabled
        /// setter reads it to decide whether to store a value.
        /// </summary>
        private bool _claimed = false;
        private bool _enabled = false;
        private SerialPort _port;
        /// <summary>
        /// Exposes the SerialPort itself, so a caller can change settings such as Encoding,
        /// timeouts or handshake before Open. Writes made through it skip every flag check in this
        /// class. SerialPort.Write(string) encodes with the port's Encoding, ASCII unless changed,
        /// so characters outside ASCII in descriptions or text go out as '?'.
        /// </summary>
        public SerialPort port { get { return _port; } }
        /// <summary>
        /// A bad port name or baud rate throws here, as SerialPort reports it.
        /// </summary>
        public GenericFiscalPrinter(string port, int baud)
        {
            // The port is only configured here and is opened later by Open. Apart from the buffer
            // size, settings keep SerialPort's defaults: 8 data bits, no parity, one stop bit and
            // no handshake. SerialPort refuses a WriteBufferSize change while the port is open, so
            // the size is set now, before any Open.
            _port = new SerialPort(port, baud);
            _port.WriteBufferSize = 10000;
        }

        /// <summary>
        /// A port that cannot be opened throws to the caller, and isopen is set only once Open has
        /// succeeded, so a caller can retry. A failure inside ResetPrinter leaves the port open
        /// with isopen already true.
        /// </summary>
        public override void Open()
        {
            // A second Open while already open does nothing: the port is not reopened and the
            // printer is not reset again.
            if (!isopen)
            {
                _port.Open();
                // isopen must be set before ResetPrinter runs, because ResetPrinter writes nothing
                // while isopen is false; swapping these lines would open the port without sending
                // the reset pair.
                isopen = true;
                this.ResetPrinter();
            }
        }

        public override void Claim(int timeout)
        {
            // The timeout is ignored and the claim is granted at once when the port is open.
            // Before Open, or when already claimed, the call does nothing and raises no error, and
            // Claimed keeps its old value.
            if (isopen && !_claimed)
            {
                _claimed = true;
            }
        }

        public override bool Claimed
        {
            get { return _claimed; }
        }

        /// <summary>
        /// Releases the serial port and the claim; a later Open starts again from a reset printer.
        /// </summary>
        public override void Close()
        {
            // The flags are cleared only after the port closes, so if _port.Close throws they keep
            // their old values. A document still open on the printer is dropped from this class's
            // view without J or any other command being sent.
            _port.Close();
            isopen = false;
            _claimed = false;
            _enabled = false;
            documentopen = false;
        }

        public override string DeviceDescription
        {
            get { throw new NotImplementedException(); }
        }

        public override bool DeviceEnabled
        {
            get
            {
                // Returns the last value the setter stored; Close puts it back to false.
                return _enabled;
            }
            // The assigned value is stored once the device is claimed; before a claim the
            // assignment is ignored. No other method here checks this flag.
            set
            {
                if (_claimed)
                {
                    _enabled = value;
                }
            }
        }

        public override string DeviceName
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapXReport
        {
            get
            {
                // Returns true, while every other capability getter in this class throws, so
                // probing capabilities yields only that X reports are available; PrintXReport
                // sends the matching command.
                return true;
            }
        }

        public override void BeginFiscalReceipt(bool printHeader)
        {
            // Only the flag changes: no command is written, and printHeader is ignored, so the
            // printer first receives a command for this receipt from PrintRecItem or another line
            // method. When the port is closed or a document is already open, the call does
            // nothing.
            if (!documentopen && isopen)
            {
                this.documentopen = true;
            }
        }

        public override void EndFiscalReceipt(bool printHeader)
        {
            // Writes nothing to the port; it only frees the flag so that a new document or an X or
            // Z report can start. It also clears a flag set by BeginNonFiscal.
            if (documentopen)
            {
                this.documentopen = false;
            }
        }

        public override void PrintRecItem(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            // Nothing is written unless a document is open, and a non-fiscal one from
            // BeginNonFiscal counts. With description X, quantity 1500 and unitPrice 2.40m the
            // command is "X"1.5*2.40H1R under a culture whose decimal separator is a period, since
            // decimal.ToString follows the current culture. vatInfo and unitName are not sent, and
            // description is written unescaped, so a double quote inside it ends the quoted text
            // early.
            if (documentopen)
            {
                // Quantity is in thousandths, so a quantity of 2500 is sent as 2.5; unitPrice is
                // sent with its cents. The price argument is not used.
                _port.Write("\"" + description + "\"" + (quantity / 1000m).ToString() + "*" + unitPrice.ToString() + "H1R");
            }
        }

        public override void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
            if (documentopen)
            {
                // The adjustment type alone picks the command; item-level codes are 1, 3, 5 and 7.
                // Amount forms drop the sign with Math.Abs and add H, so the sign of amount never
                // turns a discount into a surcharge, while percentage forms send amount as given.
                // AmountDiscount with description X and amount -1.50m gives "X"1.50H*3M, and
                // PercentageDiscount with 10 gives "X"10*1M. Any other FiscalAdjustment value
                // writes nothing. vatInfo is not sent.
                switch (adjustmentType)
                {
                    case FiscalAdjustment.AmountDiscount:
                        {
                            _port.Write("\"" + description + "\"" + Math.Abs(amount) + "H*3M");
                            break;
                        }
                    case FiscalAdjustment.PercentageDiscount:
                        {
                            _port.Write("\"" + description + "\"" + amount + "*1M");
                            break;
                        }
                    case FiscalAdjustment.AmountSurcharge:
                        {
                            _port.Write("\"" + description + "\"" + Math.Abs(amount) + "H*7M");
                            break;
                        }
                    case FiscalAdjustment.PercentageSurcharge:
                        {
                            _port.Write("\"" + description + "\"" + amount + "*5M");
                            break;
                        }
                }
            }
        }

        public override void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount)
        {
            if (documentopen)
            {
                // Uses the same two command shapes as PrintRecItemAdjustment but with the even
                // codes 2, 4, 6 and 8. AmountSurcharge of 3.00m with description X becomes
                // "X"3.00H*8M, because Math.Abs keeps the decimal's scale. Concatenating a decimal
                // formats it with the current culture, as ToString does. Any other adjustment type
                // writes nothing.
                switch (adjustmentType)
                {
                    case FiscalAdjustment.PercentageDiscount:
                        {
                            _port.Write("\"" + description + "\"" + amount + "*2M");
                            break;
                        }
                    case FiscalAdjustment.PercentageSurcharge:
                        {
                            _port.Write("\"" + description + "\"" + amount + "*6M");
                            break;
                        }
                    case FiscalAdjustment.AmountDiscount:
                        {
                            _port.Write("\"" + description + "\"" + Math.Abs(amount) + "H*4M");
                            break;
                        }
                    case FiscalAdjustment.AmountSurcharge:
                        {
                            _port.Write("\"" + description + "\"" + Math.Abs(amount) + "H*8M");
                            break;
                        }
                }
            }
        }

        public override void PrintRecTotal(decimal total, decimal payment, string description)
        {
            // The document stays open after this command, so EndFiscalReceipt is still needed
            // before another Begin or an X or Z report. decimal.ToString keeps the value's scale:
            // payment 20m goes out as 20H1T, while 20.00m goes out as 20.00H1T.
            if (documentopen)
            {
                string paymentdesc = "1T"; //contanti
                // description is matched with string.Equals, which is case-sensitive and ordinal.
                // Only CARTA CREDITO selects 3T; CONTANTI or any other text, including a
                // lower-case spelling, keeps 1T. A null description throws NullReferenceException
                // before anything is written.
                if (description.Equals("CONTANTI"))
                {
                    paymentdesc = "1T";
                }
                else if (description.Equals("CARTA CREDITO"))
                {
                    paymentdesc = "3T";
                }
                // The payment is sent with its fraction: 12.50 is sent as 12.50. The total argument
                // is not used.
                _port.Write(payment.ToString() + "H" + paymentdesc);
            }
        }

        public override void PrintRecNotPaid(string description, decimal amount)
        {
            if (documentopen)
            {
                string paymentdesc = "5T"; // buono pasto
                // Matched the same way as in PrintRecTotal: COUPON selects 6T, and BUONI PASTO or
                // any other text keeps 5T. A null description throws. An amount of 7.50m with
                // COUPON is written as 7.50H6T, and nothing is written while no document is open.
                if (description.Equals("BUONI PASTO"))
                {
                    paymentdesc = "5T";
                }
                else if (description.Equals("COUPON"))
                {
                    paymentdesc = "6T";
                }
                // Like the total, the amount is sent with its fraction.
                _port.Write(amount.ToString() + "H" + paymentdesc);
            }
        }

        public override void BeginNonFiscal()
        {
            if (!documentopen && isopen)
            {
                // Unlike BeginFiscalReceipt, this writes j to the printer before setting the flag,
                // so if Write throws, documentopen stays false and no document is considered open.
                _port.Write("j");
                this.documentopen = true;
            }
        }

        public override void EndNonFiscal()
        {
            if (documentopen)
            {
                // J is written before the flag is cleared. If Write throws, the document still
                // counts as open, and a later EndNonFiscal tries again.
                _port.Write("J");
                this.documentopen = false;
            }
        }

        public override void PrintNormal(FiscalPrinterStations station, string data)
        {
            if (documentopen)
            {
                // station is ignored. Only the first ESC (char 27) gets a closing marker: a tilde
                // is inserted before the first CRLF after it, or appended at the end when no CRLF
                // follows, and then every ESC becomes a tilde. ESC characters on later lines are
                // replaced but get no closing tilde of their own. A null data throws
                // NullReferenceException.
                int index = data.IndexOf((char)27);
                if (index >= 0)
                {
                    int lineEnd = data.IndexOf("\r\n", index);
                    if (lineEnd >= 0)
                    {
                        data = data.Insert(lineEnd, "~");
                    }
                    else
                    {
                        data = data + '~';
                    }
                    data = data.Replace((char)27, '~');
                }
                // Each CRLF becomes "@", so every line turns into its own quoted text joined by @,
                // and the steps below add the outer quotes. Tracing ESC X CRLF abc: the tilde step
                // gives ~X~ CRLF abc, this line gives ~X~"@"abc, and the quote steps give
                // "~X~"@"abc".
                data = data.Replace("\r\n", "\"@\"");
                // A leading CRLF leaves the text starting with "@, so its quote is removed and no
                // new one is added: CRLF abc becomes @"abc". The matching rule at the end turns
                // abc CRLF into "abc"@, and empty data becomes two quote characters.
                if (data.StartsWith("\"@"))
                {
                    data = data.Substring(1);
                }
                else
                {
                    data = "\"" + data;
                }
                if (data.EndsWith("@\""))
                {
                    data = data.Substring(0, data.Length - 1);
                }
                else
                {
                    data = data + "\"";
                }
                _port.Write(data);
            }
        }

        public override void PrintXReport()
        {
            // Written only while the port is open and no document is in progress; otherwise the
            // request is dropped without an error. The lower-case 1f here and the upper-case 1F in
            // PrintZReport are the only difference between the two commands.
            if (!documentopen && isopen)
            {
                _port.Write("1f");
            }
        }

        public override void PrintZReport()
        {
            // Same gating as PrintXReport, so a Z report asked for during a receipt or a
            // non-fiscal document is silently dropped; EndFiscalReceipt or EndNonFiscal must come
            // first.
            if (!documentopen && isopen)
            {
                _port.Write("1F");
            }
        }

        public override void ResetPrinter()
        {
            // Sends k and then K while the port is open, and nothing before Open. documentopen is
            // not cleared, so after a reset in the middle of a document this class still treats
            // that document as open.
            if (isopen)
            {
                _port.Write("k");
                _port.Write("K");
            }
        }

        #region NotImplemented

        /// <summary>
        /// Every property accessor and method from here to the end throws NotImplementedException;
        /// only the four events do not. The capability getters here throw instead of returning
        /// false, so CapXReport above is the only capability a caller can read.
        /// </summary>
        public override FiscalCurrency ActualCurrency
        {
            get { throw new NotImplementedException(); }
        }

        public override string AdditionalHeader
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override string AdditionalTrailer
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override int AmountDecimalPlaces
        {
            get { throw new NotImplementedException(); }
        }

        public override bool AsyncMode
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override void BeginFiscalDocument(int documentAmount)
        {
            throw new NotImplementedException();
        }

        public override void BeginFixedOutput(FiscalReceiptStation station, int documentType)
        {
            throw new NotImplementedException();
        }

        public override void BeginInsertion(int timeout)
        {
            throw new NotImplementedException();
        }

        public override void BeginItemList(int vatId)
        {
            throw new NotImplementedException();
        }

        public override void BeginRemoval(int timeout)
        {
            throw new NotImplementedException();
        }

        public override void BeginTraining()
        {
            throw new NotImplementedException();
        }

        public override bool CapAdditionalHeader
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapAdditionalLines
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapAdditionalTrailer
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapAmountAdjustment
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapChangeDue
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapCheckTotal
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapCoverSensor
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapDoubleWidth
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapDuplicateReceipt
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapEmptyReceiptIsVoidable
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapFiscalReceiptStation
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapFiscalReceiptType
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapFixedOutput
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapHasVatTable
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapIndependentHeader
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapItemList
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapJrnEmptySensor
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapJrnNearEndSensor
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapJrnPresent
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapMultiContractor
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapNonFiscalMode
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapOnlyVoidLastItem
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapOrderAdjustmentFirst
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapPackageAdjustment
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapPercentAdjustment
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapPositiveAdjustment
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapPositiveSubtotalAdjustment
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapPostPreLine
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapPowerLossReport
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapPredefinedPaymentLines
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapRecEmptySensor
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapRecNearEndSensor
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapRecPresent
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapReceiptNotPaid
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapRemainingFiscalMemory
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapReservedWord
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSetCurrency
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSetHeader
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSetPosId
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSetStoreFiscalId
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSetTrailer
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSetVatTable
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSlpEmptySensor
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSlpFiscalDocument
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSlpFullSlip
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSlpNearEndSensor
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSlpPresent
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSlpValidation
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSubAmountAdjustment
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSubPercentAdjustment
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapSubtotal
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapTotalizerType
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapTrainingMode
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapValidateJournal
        {
            get { throw new NotImplementedException(); }
        }

        public override string ChangeDue
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override bool CheckTotal
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override void ClearError()
        {
            throw new NotImplementedException();
        }

        public override void ClearOutput()
        {
            throw new NotImplementedException();
        }

        public override FiscalContractorId ContractorId
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override FiscalCountryCodes CountryCode
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CoverOpen
        {
            get { throw new NotImplementedException(); }
        }

        public override FiscalDateType DateType
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override bool DayOpened
        {
            get { throw new NotImplementedException(); }
        }

        public override int DescriptionLength
        {
            get { throw new NotImplementedException(); }
        }

        public override bool DuplicateReceipt
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override void EndFiscalDocument()
        {
            throw new NotImplementedException();
        }

        public override void EndFixedOutput()
        {
            throw new NotImplementedException();
        }

        public override void EndInsertion()
        {
            throw new NotImplementedException();
        }

        public override void EndItemList()
        {
            throw new NotImplementedException();
        }

        public override void EndRemoval()
        {
            throw new NotImplementedException();
        }

        public override void EndTraining()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Errors from port writes reach callers as exceptions thrown out of the method that wrote,
        /// rather than through this event.
        /// </summary>
        public override event DeviceErrorEventHandler ErrorEvent;

        public override FiscalErrorLevel ErrorLevel
        {
            get { throw new NotImplementedException(); }
        }

        public override int ErrorOutId
        {
            get { throw new NotImplementedException(); }
        }

        public override FiscalPrinterState ErrorState
        {
            get { throw new NotImplementedException(); }
        }

        public override FiscalPrinterStations ErrorStation
        {
            get { throw new NotImplementedException(); }
        }

        public override string ErrorString
        {
            get { throw new NotImplementedException(); }
        }

        public override FiscalReceiptStation FiscalReceiptStation
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override FiscalReceiptType FiscalReceiptType
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override bool FlagWhenIdle
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override FiscalDataItem GetData(FiscalData dataItem, int optArgs)
        {
            throw new NotImplementedException();
        }

        public override DateTime GetDate()
        {
            throw new NotImplementedException();
        }

        public override string GetTotalizer(int vatId, FiscalTotalizer optArgs)
        {
            throw new NotImplementedException();
        }

        public override int GetVatEntry(int vatId, int optArgs)
        {
            throw new NotImplementedException();
        }

        public override bool JrnEmpty
        {
            get { throw new NotImplementedException(); }
        }

        public override bool JrnNearEnd
        {
            get { throw new NotImplementedException(); }
        }

        public override int MessageLength
        {
            get { throw new NotImplementedException(); }
        }

        public override FiscalMessageType MessageType
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override int NumHeaderLines
        {
            get { throw new NotImplementedException(); }
        }

        public override int NumTrailerLines
        {
            get { throw new NotImplementedException(); }
        }

        public override int NumVatRates
        {
            get { throw new NotImplementedException(); }
        }

        public override event OutputCompleteEventHandler OutputCompleteEvent;

        public override int OutputId
        {
            get { throw new NotImplementedException(); }
        }

        public override string PostLine
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override string PreLine
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override string[] PredefinedPaymentLines
        {
            get { throw new NotImplementedException(); }
        }

        public override void PrintDuplicateReceipt()
        {
            throw new NotImplementedException();
        }

        public override void PrintFiscalDocumentLine(string documentLine)
        {
            throw new NotImplementedException();
        }

        public override void PrintFixedOutput(int documentType, int lineNumber, string data)
        {
            throw new NotImplementedException();
        }

        public override void PrintPeriodicTotalsReport(DateTime startingDate, DateTime endingDate)
        {
            throw new NotImplementedException();
        }

        public override void PrintPowerLossReport()
        {
            throw new NotImplementedException();
        }

        public override void PrintRecCash(decimal amount)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecItemAdjustmentVoid(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecItemFuel(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName, decimal specialTax, string specialTaxName)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecItemFuelVoid(string description, decimal price, int vatInfo, decimal specialTax)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecItemVoid(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws, so free text reaches the printer only through PrintNormal, and only while a
        /// document is open.
        /// </summary>
        public override void PrintRecMessage(string message)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecPackageAdjustVoid(FiscalAdjustmentType adjustmentType, System.Collections.Generic.IEnumerable<VatInfo> vatAdjustments)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecPackageAdjustment(FiscalAdjustmentType adjustmentType, string description, System.Collections.Generic.IEnumerable<VatInfo> vatAdjustments)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecRefundVoid(string description, decimal amount, int vatInfo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws, while PrintRecSubtotalAdjustment above does write subtotal adjustments; that
        /// method does not depend on this one.
        /// </summary>
        public override void PrintRecSubtotal(decimal amount)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecSubtotalAdjustVoid(FiscalAdjustment adjustmentType, decimal amount)
        {
            throw new NotImplementedException();
        }

        public override void PrintRecTaxId(string taxId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A receipt cannot be cancelled through this method, since it throws; in this class an
        /// open receipt ends only through EndFiscalReceipt, EndNonFiscal or Close.
        /// </summary>
        public override void PrintRecVoid(string description)
        {
            throw new NotImplementedException();
        }

        public override void PrintReport(ReportType reportType, string startNum, string endNum)
        {
            throw new NotImplementedException();
        }

        public override FiscalPrinterState PrinterState
        {
            get { throw new NotImplementedException(); }
        }

        public override int QuantityDecimalPlaces
        {
            get { throw new NotImplementedException(); }
        }

        public override int QuantityLength
        {
            get { throw new NotImplementedException(); }
        }

        public override bool RecEmpty
        {
            get { throw new NotImplementedException(); }
        }

        public override bool RecNearEnd
        {
            get { throw new NotImplementedException(); }
        }

        public override int RemainingFiscalMemory
        {
            get { throw new NotImplementedException(); }
        }

        public override string ReservedWord
        {
            get { throw new NotImplementedException(); }
        }

        public override void SetCurrency(FiscalCurrency newCurrency)
        {
            throw new NotImplementedException();
        }

        public override void SetDate(DateTime newDate)
        {
            throw new NotImplementedException();
        }

        public override void SetHeaderLine(int lineNumber, string text, bool doubleWidth)
        {
            throw new NotImplementedException();
        }

        public override void SetPosId(string posId, string cashierId)
        {
            throw new NotImplementedException();
        }

        public override void SetStoreFiscalId(string id)
        {
            throw new NotImplementedException();
        }

        public override void SetTrailerLine(int lineNumber, string text, bool doubleWidth)
        {
            throw new NotImplementedException();
        }

        public override void SetVatTable()
        {
            throw new NotImplementedException();
        }

        public override void SetVatValue(int vatId, string vatValue)
        {
            throw new NotImplementedException();
        }

        public override FiscalSlipSelection SlipSelection
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override bool SlpEmpty
        {
            get { throw new NotImplementedException(); }
        }

        public override bool SlpNearEnd
        {
            get { throw new NotImplementedException(); }
        }

        public override FiscalTotalizerType TotalizerType
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override bool TrainingModeActive
        {
            get { throw new NotImplementedException(); }
        }

        public override void VerifyItem(string itemName, int vatId)
        {
            throw new NotImplementedException();
        }

        public override PowerReporting CapPowerReporting
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapStatisticsReporting
        {
            get { throw new NotImplementedException(); }
        }

        public override bool CapUpdateStatistics
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Throws, and the working methods only write to the port, so this class cannot query the
        /// printer's condition.
        /// </summary>
        public override string CheckHealth(HealthCheckLevel level)
        {
            throw new NotImplementedException();
        }

        public override string CheckHealthText
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Throws; raw commands can instead be written through the port property, which bypasses
        /// the flag checks.
        /// </summary>
        public override DirectIOData DirectIO(int command, int data, object obj)
        {
            throw new NotImplementedException();
        }

        public override event DirectIOEventHandler DirectIOEvent;

        public override bool FreezeEvents
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override PowerNotification PowerNotify
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override PowerState PowerState
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Calling Release throws, so a claim taken by Claim ends only through Close, which also
        /// closes the port and clears the other flags.
        /// </summary>
        public override void Release()
        {
            throw new NotImplementedException();
        }

        public override void ResetStatistic(string statistic)
        {
            throw new NotImplementedException();
        }

        public override void ResetStatistics(string[] statistics)
        {
            throw new NotImplementedException();
        }

        public override void ResetStatistics(StatisticCategories statistics)
        {
            throw new NotImplementedException();
        }

        public override void ResetStatistics()
        {
            throw new NotImplementedException();
        }

        public override string RetrieveStatistic(string statistic)
        {
            throw new NotImplementedException();
        }

        public override string RetrieveStatistics(string[] statistics)
        {
            throw new NotImplementedException();
        }

        public override string RetrieveStatistics(StatisticCategories statistics)
        {
            throw new NotImplementedException();
        }

        public override string RetrieveStatistics()
        {
            throw new NotImplementedException();
        }

        public override string ServiceObjectDescription
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Throws, so the control state cannot be read here; Claimed and DeviceEnabled above are
        /// the only status values this class returns.
        /// </summary>
        public override ControlState State
        {
            get { throw new NotImplementedException(); }
        }

        public override event StatusUpdateEventHandler StatusUpdateEvent;

        public override void UpdateStatistic(string name, object value)
        {
            throw new NotImplementedException();
        }

        public override void UpdateStatistics(StatisticCategories statistics, object value)
        {
            throw new NotImplementedException();
        }

        public override void UpdateStatistics(Statistic[] statistics)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
