/*
 * Wraps a serial port as a point-of-service printer whose only working path is a chain of flags:
 * Open opens the port and sets isopen, Claim sets _claimed only once isopen is true, and
 * DeviceEnabled accepts a value only while _claimed is true. Calls made out of that order are
 * dropped without an error, so a caller must read Claimed or DeviceEnabled afterwards to learn
 * whether a step took effect. Close shuts the port and sets all three flags back to false, as
 * after construction. Every print method throws, so the class offers no way to send data except
 * the SerialPort exposed by the port property.
 */
using System;
using Microsoft.PointOfService;
using System.IO.Ports;

namespace Zendedor.Devices
{
    /// <summary>
    /// Only Open, Claim, Claimed, DeviceEnabled and Close have working behaviour. Every other
    /// PosPrinter member either throws NotSupportedException or, for events, is declared without
    /// being raised in this class. Code using this printer must avoid calling, or must catch,
    /// anything beyond the open, claim, enable and close sequence.
    /// </summary>
    public class GenericPosPrinter : PosPrinter
    {
        /// <summary>
        /// Set by Claim only after a successful Open, and cleared only by Close. The DeviceEnabled
        /// setter uses it as its gate, and Claimed returns it.
        /// </summary>
        private bool _claimed;
        /// <summary>
        /// Holds the value last accepted by the DeviceEnabled setter while claimed. Close resets it
        /// to false, so a reopened device starts disabled until DeviceEnabled is set again.
        /// </summary>
        private bool _enabled;
        private bool documentopen;
        /// <summary>
        /// Claim tests this flag as its precondition for claiming. Open tests it so that a second
        /// Open call does not try to open a port that is already open.
        /// </summary>
        private bool isopen;
        /// <summary>
        /// Created once per instance in the constructor and never replaced, so the same SerialPort
        /// object is reused across every Open and Close cycle.
        /// </summary>
        SerialPort _port;

        /// <summary>
        /// The port name and baud rate go straight to SerialPort. Parity, data bits, stop bits and
        /// encoding keep SerialPort's defaults unless the caller changes them through the port
        /// property.
        /// </summary>
        public GenericPosPrinter(string port, int baud)
        {
            // If the SerialPort constructor or the buffer size assignment throws, the exception
            // reaches the caller.
            _port = new SerialPort(port, baud);
            // This runs in the constructor, before any Open call and while the port is still
            // closed, so the 10000-byte write buffer is in place when Open opens the port.
            _port.WriteBufferSize = 10000;
        }

        /// <summary>
        /// This property exposes the underlying SerialPort directly, so callers can write to or
        /// configure the port themselves. Changes made through it, such as closing the port, are
        /// not reflected in isopen.
        /// </summary>
        public SerialPort port
        {
            // Returns the same instance that Open and Close act on, so writing through it works
            // only between Open and Close. Writing before Open fails because the SerialPort is
            // still closed.
            get { return _port; }
        }

        public override void Open()
        {
            // A failed port open throws to the caller. isopen is set only after _port.Open returns
            // without throwing.
            try
            {
                // A repeated Open while isopen is true skips the whole block, so the port is not
                // opened twice and ClearOutput is not called again.
                if (!isopen)
                {
                    _port.Open();
                   
                    // Set before ClearOutput so that the device is already recorded as open when
                    // ClearOutput throws, and Claim can then succeed.
                    isopen = true;
                    
                    // ClearOutput in this class always throws NotSupportedException, and the catch
                    // below absorbs it, so Open returns normally once the port is open. Any
                    // statement added after this call inside the try would never run.
                    ClearOutput();
                }
            }
            catch (NotSupportedException)
            {
                
            }
        }

        /// <summary>
        /// The timeout is ignored, and the call never waits or throws. Example: calling Claim
        /// before Open leaves _claimed false, so a later DeviceEnabled = true is also dropped and
        /// DeviceEnabled still reads false. After Open, the same two calls leave both Claimed and
        /// DeviceEnabled true. Calling Claim again while already claimed changes nothing.
        /// </summary>
        public override void Claim(int timeout)
        {
            if (isopen && !_claimed)
            {
                _claimed = true;
            }
        }

        /// <summary>
        /// No member reports isopen directly. Because Claim requires isopen, Claimed reading true
        /// is the caller's only sign that Open succeeded.
        /// </summary>
        public override bool Claimed
        {
            get { return _claimed; }
        }

        /// <summary>
        /// Releases the serial port and the claim, so the port can be opened again.
        /// </summary>
        public override void Close()
        {
            // The port is closed first. If SerialPort.Close throws, the three assignments below do
            // not run and the flags keep their previous values.
            _port.Close();
            // With all three flags false, the next use must repeat Open, Claim and DeviceEnabled
            // in that order. Skipping Open makes the later steps silently do nothing.
            isopen = false;
            _claimed = false;
            _enabled = false;
        }

        /// <summary>
        /// DeviceDescription and DeviceName both throw, so code that logs or displays the device's
        /// identity must not read them from this class.
        /// </summary>
        public override string DeviceDescription
        {
            get { throw new NotSupportedException(); }
        }

        public override bool DeviceEnabled
        {
            get
            {
                // Returns the stored flag without looking at the port. If the SerialPort is closed
                // through the port property, this still reads true until Close is called on this
                // object.
                return _enabled;
            }
            set
            {
                // The claim check is the only gate. Enabling does not test isopen again, and no
                // other member than Close clears _claimed, so the device remains claimed and
                // enablable until it is closed.
                if (_claimed)
                {
                    // Both true and false are stored only while claimed. A set made while
                    // unclaimed is dropped, and the getter then keeps returning false, because
                    // _enabled can only be true while _claimed is true.
                    _enabled = value;
                }
            }
            
        }

        public override string DeviceName
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Both accessors throw, so the asynchronous output setting can be neither read nor
        /// changed.
        /// </summary>
        public override bool AsyncMode
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// BeginInsertion, BeginRemoval, EndInsertion and EndRemoval all throw, so slip insertion
        /// and removal cannot be started or finished through this class.
        /// </summary>
        public override void BeginInsertion(int timeout)
        {
            throw new NotSupportedException();
        }

        public override void BeginRemoval(int timeout)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Every Cap property from here to CapTransaction throws instead of returning false. Code
        /// that probes capabilities before printing must therefore catch NotSupportedException on
        /// each read.
        /// </summary>
        public override CharacterSetCapability CapCharacterSet
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapConcurrentJrnRec
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapConcurrentJrnSlp
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapConcurrentRecSlp
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapCoverSensor
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrn2Color
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrnBold
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterCartridgeSensors CapJrnCartridgeSensor
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterColors CapJrnColor
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrnDHigh
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrnDWide
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrnDWideDHigh
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrnEmptySensor
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrnItalic
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrnNearEndSensor
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrnPresent
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapJrnUnderline
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapMapCharacterSet
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRec2Color
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// A caller cannot learn from a false value that barcodes are unavailable here, and
        /// PrintBarCode throws as well.
        /// </summary>
        public override bool CapRecBarCode
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecBitmap
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecBold
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterCartridgeSensors CapRecCartridgeSensor
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterColors CapRecColor
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecDHigh
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecDWide
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecDWideDHigh
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecEmptySensor
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecItalic
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecLeft90
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterMarkFeeds CapRecMarkFeed
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecNearEndSensor
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// CutPaper also throws, so paper cutting is unavailable whatever this property would
        /// report.
        /// </summary>
        public override bool CapRecPaperCut
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecPresent
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecRight90
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecRotate180
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecStamp
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapRecUnderline
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlp2Color
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpBarCode
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpBitmap
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpBold
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpBothSidesPrint
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterCartridgeSensors CapSlpCartridgeSensor
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterColors CapSlpColor
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpDHigh
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpDWide
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpDWideDHigh
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpEmptySensor
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpFullSlip
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpItalic
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpLeft90
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpNearEndSensor
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpPresent
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpRight90
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpRotate180
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapSlpUnderline
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapTransaction
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Both accessors throw, so no cartridge notification mode can be set.
        /// </summary>
        public override PrinterCartridgeNotify CartridgeNotify
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Throws for every side value, so the print side never changes.
        /// </summary>
        public override void ChangePrintSide(PrinterSide side)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// CharacterSet, CharacterSetList, MapCharacterSet and MapMode all throw. Text written
        /// through the port property is encoded by the SerialPort's own Encoding setting, not by
        /// anything in this class.
        /// </summary>
        public override int CharacterSet
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int[] CharacterSetList
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Open calls this method right after opening the port and relies on its catch to absorb
        /// this exact exception type. If this method throws a different exception type, Open throws
        /// it to the caller after isopen is already true. If it returns normally, Open runs it on
        /// every first open.
        /// </summary>
        public override void ClearOutput()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws, so the cover state cannot be checked before printing.
        /// </summary>
        public override bool CoverOpen
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Throws for every percentage, including 0 and 100.
        /// </summary>
        public override void CutPaper(int percentage)
        {
            throw new NotSupportedException();
        }

        public override void EndInsertion()
        {
            throw new NotSupportedException();
        }

        public override void EndRemoval()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Handlers can be attached, but ErrorEvent stays silent, so errors reach callers only as
        /// exceptions.
        /// </summary>
        public override event DeviceErrorEventHandler ErrorEvent;

        /// <summary>
        /// ErrorLevel, ErrorStation and ErrorString all throw. After a failure, no error detail can
        /// be read from this object; a failure shows up only as an exception from the port or as a
        /// flag that stays false.
        /// </summary>
        public override PrinterErrorLevel ErrorLevel
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterStation ErrorStation
        {
            get { throw new NotSupportedException(); }
        }

        public override string ErrorString
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Both accessors throw, so idle notification can be neither requested nor read.
        /// </summary>
        public override bool FlagWhenIdle
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override string[] FontTypefaceList
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// All journal-station members from here to JrnNearEnd throw, whether read or set.
        /// </summary>
        public override PrinterCartridgeStates JrnCartridgeState
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterColors JrnCurrentCartridge
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override bool JrnEmpty
        {
            get { throw new NotSupportedException(); }
        }

        public override bool JrnLetterQuality
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int JrnLineChars
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int[] JrnLineCharsList
        {
            get { throw new NotSupportedException(); }
        }

        public override int JrnLineHeight
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int JrnLineSpacing
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int JrnLineWidth
        {
            get { throw new NotSupportedException(); }
        }

        public override bool JrnNearEnd
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Throws on both get and set, like CharacterSet above.
        /// </summary>
        public override bool MapCharacterSet
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override MapMode MapMode
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Throws for every feed type.
        /// </summary>
        public override void MarkFeed(PrinterMarkFeeds type)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Every print method throws and OutputId throws, so no output ever exists for this event
        /// to report.
        /// </summary>
        public override event OutputCompleteEventHandler OutputCompleteEvent;

        public override int OutputId
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Throws whatever the data, symbology or size, matching CapRecBarCode and CapSlpBarCode,
        /// which throw too.
        /// </summary>
        public override void PrintBarCode(PrinterStation station, string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// PrintBitmap, SetBitmap and SetLogo all throw, so images and logos cannot be stored or
        /// printed through this class.
        /// </summary>
        public override void PrintBitmap(PrinterStation station, string fileName, int width, int alignment)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// PrintImmediate, PrintNormal and PrintTwoNormal all throw for every station and string,
        /// including null or empty data. Text must be written through the port property's
        /// SerialPort after Open.
        /// </summary>
        public override void PrintImmediate(PrinterStation station, string data)
        {
            throw new NotSupportedException();
        }

        public override void PrintNormal(PrinterStation station, string data)
        {
            throw new NotSupportedException();
        }

        public override void PrintTwoNormal(PrinterStation stations, string data1, string data2)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Receipt-station members from here to RecSidewaysMaxLines all throw, including line width
        /// and characters per line, so layout limits must come from outside this class.
        /// </summary>
        public override Rotation[] RecBarCodeRotationList
        {
            get { throw new NotSupportedException(); }
        }

        public override Rotation[] RecBitmapRotationList
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterCartridgeStates RecCartridgeState
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterColors RecCurrentCartridge
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override bool RecEmpty
        {
            get { throw new NotSupportedException(); }
        }

        public override bool RecLetterQuality
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int RecLineChars
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int[] RecLineCharsList
        {
            get { throw new NotSupportedException(); }
        }

        public override int RecLineHeight
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int RecLineSpacing
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int RecLineWidth
        {
            get { throw new NotSupportedException(); }
        }

        public override int RecLinesToPaperCut
        {
            get { throw new NotSupportedException(); }
        }

        public override bool RecNearEnd
        {
            get { throw new NotSupportedException(); }
        }

        public override int RecSidewaysMaxChars
        {
            get { throw new NotSupportedException(); }
        }

        public override int RecSidewaysMaxLines
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Throws for every station and rotation, and RotateSpecial below throws on both get and
        /// set.
        /// </summary>
        public override void RotatePrint(PrinterStation station, PrintRotation rotation)
        {
            throw new NotSupportedException();
        }

        public override Rotation RotateSpecial
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override void SetBitmap(int bitmapNumber, PrinterStation station, string fileName, int width, int alignment)
        {
            throw new NotSupportedException();
        }

        public override void SetLogo(PrinterLogoLocation location, string data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Slip-station members from here to SlpSidewaysMaxLines all throw on both get and set.
        /// </summary>
        public override Rotation[] SlpBarCodeRotationList
        {
            get { throw new NotSupportedException(); }
        }

        public override Rotation[] SlpBitmapRotationList
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterCartridgeStates SlpCartridgeState
        {
            get { throw new NotSupportedException(); }
        }

        public override PrinterColors SlpCurrentCartridge
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override bool SlpEmpty
        {
            get { throw new NotSupportedException(); }
        }

        public override bool SlpLetterQuality
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int SlpLineChars
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int[] SlpLineCharsList
        {
            get { throw new NotSupportedException(); }
        }

        public override int SlpLineHeight
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int SlpLineSpacing
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int SlpLineWidth
        {
            get { throw new NotSupportedException(); }
        }

        public override int SlpLinesNearEndToEnd
        {
            get { throw new NotSupportedException(); }
        }

        public override int SlpMaxLines
        {
            get { throw new NotSupportedException(); }
        }

        public override bool SlpNearEnd
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Throws, and ChangePrintSide throws as well, so the slip side can be neither read nor
        /// changed.
        /// </summary>
        public override PrinterSide SlpPrintSide
        {
            get { throw new NotSupportedException(); }
        }

        public override int SlpSidewaysMaxChars
        {
            get { throw new NotSupportedException(); }
        }

        public override int SlpSidewaysMaxLines
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Throws for every control value, matching CapTransaction, which also throws.
        /// </summary>
        public override void TransactionPrint(PrinterStation station, PrinterTransactionControl control)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws instead of reporting whether the data would print, even for an empty string.
        /// </summary>
        public override void ValidateData(PrinterStation station, string data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// CapPowerReporting, PowerNotify and PowerState all throw, so power status is not
        /// available from this class.
        /// </summary>
        public override PowerReporting CapPowerReporting
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapStatisticsReporting
        {
            get { throw new NotSupportedException(); }
        }

        public override bool CapUpdateStatistics
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// CheckHealth throws at every level and CheckHealthText throws too, so a health check
        /// cannot confirm the serial link. Claimed remains the only status that reflects a
        /// successful Open.
        /// </summary>
        public override string CheckHealth(HealthCheckLevel level)
        {
            throw new NotSupportedException();
        }

        public override string CheckHealthText
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Throws for every command and data value, so raw bytes go through the port property
        /// instead, and DirectIOEvent has nothing to report.
        /// </summary>
        public override DirectIOData DirectIO(int command, int data, object obj)
        {
            throw new NotSupportedException();
        }

        public override event DirectIOEventHandler DirectIOEvent;

        /// <summary>
        /// Both accessors throw, so events cannot be frozen or released.
        /// </summary>
        public override bool FreezeEvents
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override PowerNotification PowerNotify
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override PowerState PowerState
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Release throws, so a claim is given up only by Close, which clears _claimed.
        /// </summary>
        public override void Release()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The statistics members from here on all throw, whatever the argument, including null
        /// names and empty arrays.
        /// </summary>
        public override void ResetStatistic(string statistic)
        {
            throw new NotSupportedException();
        }

        public override void ResetStatistics(string[] statistics)
        {
            throw new NotSupportedException();
        }

        public override void ResetStatistics(StatisticCategories statistics)
        {
            throw new NotSupportedException();
        }

        public override void ResetStatistics()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The retrieval overloads throw whatever the argument, so no statistics text is ever
        /// produced.
        /// </summary>
        public override string RetrieveStatistic(string statistic)
        {
            throw new NotSupportedException();
        }

        public override string RetrieveStatistics(string[] statistics)
        {
            throw new NotSupportedException();
        }

        public override string RetrieveStatistics(StatisticCategories statistics)
        {
            throw new NotSupportedException();
        }

        public override string RetrieveStatistics()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws, like DeviceDescription, so no service description string is available.
        /// </summary>
        public override string ServiceObjectDescription
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Throws, so the control state cannot be read. Callers must rely on Claimed and
        /// DeviceEnabled, and there is no way to read whether the port is open.
        /// </summary>
        public override ControlState State
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Handlers can be attached, but status changes are never reported here. A caller learns
        /// the result of Open, Claim or enabling only by reading Claimed and DeviceEnabled.
        /// </summary>
        public override event StatusUpdateEventHandler StatusUpdateEvent;

        /// <summary>
        /// The update overloads throw for every name, category or array, so counters cannot be
        /// written.
        /// </summary>
        public override void UpdateStatistic(string name, object value)
        {
            throw new NotSupportedException();
        }

        public override void UpdateStatistics(StatisticCategories statistics, object value)
        {
            throw new NotSupportedException();
        }

        public override void UpdateStatistics(Statistic[] statistics)
        {
            throw new NotSupportedException();
        }
    }
}
