// Stand-in for Microsoft.PointOfService (POS for .NET), which no package registry serves.
// It declares only what the service objects in src/Devices override and the types in those
// signatures; it has no behaviour of its own: the service objects carry it.
using System;
using System.Collections.Generic;

namespace Microsoft.PointOfService
{
    /// <summary>
    /// Only the four basic adjustment kinds are declared here, while the library's enum has more,
    /// such as coupon discounts.
    /// </summary>
    public enum FiscalAdjustment { AmountDiscount, AmountSurcharge, PercentageDiscount, PercentageSurcharge }
    /// <summary>
    /// Only Receipt is declared here, while the library's enum also has Journal and Slip.
    /// </summary>
    public enum FiscalPrinterStations { Receipt }
    /// <summary>
    /// This enum and the ones after it have no members here, so only zero or a cast number can
    /// stand for a value, while the library's enums name their values.
    /// </summary>
    public enum BarCodeSymbology { }
    public enum BarCodeTextPosition { }
    public enum CharacterSetCapability { }
    public enum ControlState { }
    public enum FiscalAdjustmentType { }
    public enum FiscalContractorId { }
    public enum FiscalCountryCodes { }
    public enum FiscalCurrency { }
    public enum FiscalData { }
    public enum FiscalDateType { }
    public enum FiscalErrorLevel { }
    public enum FiscalMessageType { }
    public enum FiscalPrinterState { }
    public enum FiscalReceiptStation { }
    public enum FiscalReceiptType { }
    public enum FiscalSlipSelection { }
    public enum FiscalTotalizer { }
    public enum FiscalTotalizerType { }
    public enum HealthCheckLevel { }
    public enum MapMode { }
    public enum PowerNotification { }
    public enum PowerReporting { }
    public enum PowerState { }
    public enum PrintRotation { }
    public enum PrinterCartridgeNotify { }
    public enum PrinterCartridgeSensors { }
    public enum PrinterCartridgeStates { }
    public enum PrinterColors { }
    public enum PrinterErrorLevel { }
    public enum PrinterLogoLocation { }
    public enum PrinterMarkFeeds { }
    public enum PrinterSide { }
    public enum PrinterStation { }
    public enum PrinterTransactionControl { }
    public enum ReportType { }
    public enum Rotation { }
    public enum StatisticCategories { }
    /// <summary>
    /// These structs are empty here, while the library's ones carry data, such as the number and
    /// object that DirectIO returns.
    /// </summary>
    public struct DirectIOData { }
    public struct FiscalDataItem { }
    public struct VatInfo { }
    public struct Statistic { }
    /// <summary>
    /// These handlers take plain EventArgs here, while the library's take their own argument
    /// classes, such as DeviceErrorEventArgs.
    /// </summary>
    public delegate void DeviceErrorEventHandler(object sender, EventArgs e);
    public delegate void DirectIOEventHandler(object sender, EventArgs e);
    public delegate void OutputCompleteEventHandler(object sender, EventArgs e);
    public delegate void StatusUpdateEventHandler(object sender, EventArgs e);

    public abstract class PosCommon
    {
        public abstract ControlState State { get; }
        public abstract DirectIOData DirectIO(int command, int data, object obj);
        public abstract PowerNotification PowerNotify { get; set; }
        public abstract PowerReporting CapPowerReporting { get; }
        public abstract PowerState PowerState { get; }
        public abstract bool CapStatisticsReporting { get; }
        public abstract bool CapUpdateStatistics { get; }
        public abstract bool Claimed { get; }
        public abstract bool DeviceEnabled { get; set; }
        public abstract bool FreezeEvents { get; set; }
        public abstract event DirectIOEventHandler DirectIOEvent;
        public abstract event StatusUpdateEventHandler StatusUpdateEvent;
        public abstract string CheckHealth(HealthCheckLevel level);
        public abstract string CheckHealthText { get; }
        public abstract string DeviceDescription { get; }
        public abstract string DeviceName { get; }
        public abstract string RetrieveStatistic(string statistic);
        public abstract string RetrieveStatistics();
        public abstract string RetrieveStatistics(StatisticCategories statistics);
        public abstract string RetrieveStatistics(string[] statistics);
        public abstract string ServiceObjectDescription { get; }
        public abstract void Claim(int timeout);
        public abstract void Close();
        public abstract void Open();
        public abstract void Release();
        public abstract void ResetStatistic(string statistic);
        public abstract void ResetStatistics();
        public abstract void ResetStatistics(StatisticCategories statistics);
        public abstract void ResetStatistics(string[] statistics);
        public abstract void UpdateStatistic(string name, object value);
        public abstract void UpdateStatistics(StatisticCategories statistics, object value);
        public abstract void UpdateStatistics(Statistic[] statistics);
    }

    public abstract class FiscalPrinter : PosCommon
    {
        public abstract bool CapXReport { get; }
        public abstract void BeginFiscalReceipt(bool printHeader);
        public abstract void EndFiscalReceipt(bool printHeader);
        public abstract void PrintRecItem(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName);
        public abstract void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo);
        public abstract void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount);
        public abstract void PrintRecTotal(decimal total, decimal payment, string description);
        public abstract void PrintRecNotPaid(string description, decimal amount);
        public abstract void BeginNonFiscal();
        public abstract void EndNonFiscal();
        public abstract void PrintNormal(FiscalPrinterStations station, string data);
        public abstract void PrintXReport();
        public abstract void PrintZReport();
        public abstract void ResetPrinter();
        public abstract FiscalCurrency ActualCurrency { get; }
        public abstract string AdditionalHeader { get; set; }
        public abstract string AdditionalTrailer { get; set; }
        public abstract int AmountDecimalPlaces { get; }
        public abstract bool AsyncMode { get; set; }
        public abstract void BeginFiscalDocument(int documentAmount);
        public abstract void BeginFixedOutput(FiscalReceiptStation station, int documentType);
        public abstract void BeginInsertion(int timeout);
        public abstract void BeginItemList(int vatId);
        public abstract void BeginRemoval(int timeout);
        public abstract void BeginTraining();
        public abstract bool CapAdditionalHeader { get; }
        public abstract bool CapAdditionalLines { get; }
        public abstract bool CapAdditionalTrailer { get; }
        public abstract bool CapAmountAdjustment { get; }
        public abstract bool CapChangeDue { get; }
        public abstract bool CapCheckTotal { get; }
        public abstract bool CapCoverSensor { get; }
        public abstract bool CapDoubleWidth { get; }
        public abstract bool CapDuplicateReceipt { get; }
        public abstract bool CapEmptyReceiptIsVoidable { get; }
        public abstract bool CapFiscalReceiptStation { get; }
        public abstract bool CapFiscalReceiptType { get; }
        public abstract bool CapFixedOutput { get; }
        public abstract bool CapHasVatTable { get; }
        public abstract bool CapIndependentHeader { get; }
        public abstract bool CapItemList { get; }
        public abstract bool CapJrnEmptySensor { get; }
        public abstract bool CapJrnNearEndSensor { get; }
        public abstract bool CapJrnPresent { get; }
        public abstract bool CapMultiContractor { get; }
        public abstract bool CapNonFiscalMode { get; }
        public abstract bool CapOnlyVoidLastItem { get; }
        public abstract bool CapOrderAdjustmentFirst { get; }
        public abstract bool CapPackageAdjustment { get; }
        public abstract bool CapPercentAdjustment { get; }
        public abstract bool CapPositiveAdjustment { get; }
        public abstract bool CapPositiveSubtotalAdjustment { get; }
        public abstract bool CapPostPreLine { get; }
        public abstract bool CapPowerLossReport { get; }
        public abstract bool CapPredefinedPaymentLines { get; }
        public abstract bool CapRecEmptySensor { get; }
        public abstract bool CapRecNearEndSensor { get; }
        public abstract bool CapRecPresent { get; }
        public abstract bool CapReceiptNotPaid { get; }
        public abstract bool CapRemainingFiscalMemory { get; }
        public abstract bool CapReservedWord { get; }
        public abstract bool CapSetCurrency { get; }
        public abstract bool CapSetHeader { get; }
        public abstract bool CapSetPosId { get; }
        public abstract bool CapSetStoreFiscalId { get; }
        public abstract bool CapSetTrailer { get; }
        public abstract bool CapSetVatTable { get; }
        public abstract bool CapSlpEmptySensor { get; }
        public abstract bool CapSlpFiscalDocument { get; }
        public abstract bool CapSlpFullSlip { get; }
        public abstract bool CapSlpNearEndSensor { get; }
        public abstract bool CapSlpPresent { get; }
        public abstract bool CapSlpValidation { get; }
        public abstract bool CapSubAmountAdjustment { get; }
        public abstract bool CapSubPercentAdjustment { get; }
        public abstract bool CapSubtotal { get; }
        public abstract bool CapTotalizerType { get; }
        public abstract bool CapTrainingMode { get; }
        public abstract bool CapValidateJournal { get; }
        public abstract string ChangeDue { get; set; }
        public abstract bool CheckTotal { get; set; }
        public abstract void ClearError();
        public abstract void ClearOutput();
        public abstract FiscalContractorId ContractorId { get; set; }
        public abstract FiscalCountryCodes CountryCode { get; }
        public abstract bool CoverOpen { get; }
        public abstract FiscalDateType DateType { get; set; }
        public abstract bool DayOpened { get; }
        public abstract int DescriptionLength { get; }
        public abstract bool DuplicateReceipt { get; set; }
        public abstract void EndFiscalDocument();
        public abstract void EndFixedOutput();
        public abstract void EndInsertion();
        public abstract void EndItemList();
        public abstract void EndRemoval();
        public abstract void EndTraining();
        public abstract event DeviceErrorEventHandler ErrorEvent;
        public abstract FiscalErrorLevel ErrorLevel { get; }
        public abstract int ErrorOutId { get; }
        public abstract FiscalPrinterState ErrorState { get; }
        public abstract FiscalPrinterStations ErrorStation { get; }
        public abstract string ErrorString { get; }
        public abstract FiscalReceiptStation FiscalReceiptStation { get; set; }
        public abstract FiscalReceiptType FiscalReceiptType { get; set; }
        public abstract bool FlagWhenIdle { get; set; }
        public abstract FiscalDataItem GetData(FiscalData dataItem, int optArgs);
        public abstract DateTime GetDate();
        public abstract string GetTotalizer(int vatId, FiscalTotalizer optArgs);
        public abstract int GetVatEntry(int vatId, int optArgs);
        public abstract bool JrnEmpty { get; }
        public abstract bool JrnNearEnd { get; }
        public abstract int MessageLength { get; }
        public abstract FiscalMessageType MessageType { get; set; }
        public abstract int NumHeaderLines { get; }
        public abstract int NumTrailerLines { get; }
        public abstract int NumVatRates { get; }
        public abstract event OutputCompleteEventHandler OutputCompleteEvent;
        public abstract int OutputId { get; }
        public abstract string PostLine { get; set; }
        public abstract string PreLine { get; set; }
        public abstract string[] PredefinedPaymentLines { get; }
        public abstract void PrintDuplicateReceipt();
        public abstract void PrintFiscalDocumentLine(string documentLine);
        public abstract void PrintFixedOutput(int documentType, int lineNumber, string data);
        public abstract void PrintPeriodicTotalsReport(DateTime startingDate, DateTime endingDate);
        public abstract void PrintPowerLossReport();
        public abstract void PrintRecCash(decimal amount);
        public abstract void PrintRecItemAdjustmentVoid(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo);
        public abstract void PrintRecItemFuel(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName, decimal specialTax, string specialTaxName);
        public abstract void PrintRecItemFuelVoid(string description, decimal price, int vatInfo, decimal specialTax);
        public abstract void PrintRecItemVoid(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName);
        public abstract void PrintRecMessage(string message);
        public abstract void PrintRecPackageAdjustVoid(FiscalAdjustmentType adjustmentType, IEnumerable<VatInfo> vatAdjustments);
        public abstract void PrintRecPackageAdjustment(FiscalAdjustmentType adjustmentType, string description, IEnumerable<VatInfo> vatAdjustments);
        public abstract void PrintRecRefund(string description, decimal amount, int vatInfo);
        public abstract void PrintRecRefundVoid(string description, decimal amount, int vatInfo);
        public abstract void PrintRecSubtotal(decimal amount);
        public abstract void PrintRecSubtotalAdjustVoid(FiscalAdjustment adjustmentType, decimal amount);
        public abstract void PrintRecTaxId(string taxId);
        public abstract void PrintRecVoid(string description);
        public abstract void PrintReport(ReportType reportType, string startNum, string endNum);
        public abstract FiscalPrinterState PrinterState { get; }
        public abstract int QuantityDecimalPlaces { get; }
        public abstract int QuantityLength { get; }
        public abstract bool RecEmpty { get; }
        public abstract bool RecNearEnd { get; }
        public abstract int RemainingFiscalMemory { get; }
        public abstract string ReservedWord { get; }
        public abstract void SetCurrency(FiscalCurrency newCurrency);
        public abstract void SetDate(DateTime newDate);
        public abstract void SetHeaderLine(int lineNumber, string text, bool doubleWidth);
        public abstract void SetPosId(string posId, string cashierId);
        public abstract void SetStoreFiscalId(string id);
        public abstract void SetTrailerLine(int lineNumber, string text, bool doubleWidth);
        public abstract void SetVatTable();
        public abstract void SetVatValue(int vatId, string vatValue);
        public abstract FiscalSlipSelection SlipSelection { get; set; }
        public abstract bool SlpEmpty { get; }
        public abstract bool SlpNearEnd { get; }
        public abstract FiscalTotalizerType TotalizerType { get; set; }
        public abstract bool TrainingModeActive { get; }
        public abstract void VerifyItem(string itemName, int vatId);
    }

    public abstract class PosPrinter : PosCommon
    {
        public abstract bool AsyncMode { get; set; }
        public abstract void BeginInsertion(int timeout);
        public abstract void BeginRemoval(int timeout);
        public abstract CharacterSetCapability CapCharacterSet { get; }
        public abstract bool CapConcurrentJrnRec { get; }
        public abstract bool CapConcurrentJrnSlp { get; }
        public abstract bool CapConcurrentRecSlp { get; }
        public abstract bool CapCoverSensor { get; }
        public abstract bool CapJrn2Color { get; }
        public abstract bool CapJrnBold { get; }
        public abstract PrinterCartridgeSensors CapJrnCartridgeSensor { get; }
        public abstract PrinterColors CapJrnColor { get; }
        public abstract bool CapJrnDHigh { get; }
        public abstract bool CapJrnDWide { get; }
        public abstract bool CapJrnDWideDHigh { get; }
        public abstract bool CapJrnEmptySensor { get; }
        public abstract bool CapJrnItalic { get; }
        public abstract bool CapJrnNearEndSensor { get; }
        public abstract bool CapJrnPresent { get; }
        public abstract bool CapJrnUnderline { get; }
        public abstract bool CapMapCharacterSet { get; }
        public abstract bool CapRec2Color { get; }
        public abstract bool CapRecBarCode { get; }
        public abstract bool CapRecBitmap { get; }
        public abstract bool CapRecBold { get; }
        public abstract PrinterCartridgeSensors CapRecCartridgeSensor { get; }
        public abstract PrinterColors CapRecColor { get; }
        public abstract bool CapRecDHigh { get; }
        public abstract bool CapRecDWide { get; }
        public abstract bool CapRecDWideDHigh { get; }
        public abstract bool CapRecEmptySensor { get; }
        public abstract bool CapRecItalic { get; }
        public abstract bool CapRecLeft90 { get; }
        public abstract PrinterMarkFeeds CapRecMarkFeed { get; }
        public abstract bool CapRecNearEndSensor { get; }
        public abstract bool CapRecPaperCut { get; }
        public abstract bool CapRecPresent { get; }
        public abstract bool CapRecRight90 { get; }
        public abstract bool CapRecRotate180 { get; }
        public abstract bool CapRecStamp { get; }
        public abstract bool CapRecUnderline { get; }
        public abstract bool CapSlp2Color { get; }
        public abstract bool CapSlpBarCode { get; }
        public abstract bool CapSlpBitmap { get; }
        public abstract bool CapSlpBold { get; }
        public abstract bool CapSlpBothSidesPrint { get; }
        public abstract PrinterCartridgeSensors CapSlpCartridgeSensor { get; }
        public abstract PrinterColors CapSlpColor { get; }
        public abstract bool CapSlpDHigh { get; }
        public abstract bool CapSlpDWide { get; }
        public abstract bool CapSlpDWideDHigh { get; }
        public abstract bool CapSlpEmptySensor { get; }
        public abstract bool CapSlpFullSlip { get; }
        public abstract bool CapSlpItalic { get; }
        public abstract bool CapSlpLeft90 { get; }
        public abstract bool CapSlpNearEndSensor { get; }
        public abstract bool CapSlpPresent { get; }
        public abstract bool CapSlpRight90 { get; }
        public abstract bool CapSlpRotate180 { get; }
        public abstract bool CapSlpUnderline { get; }
        public abstract bool CapTransaction { get; }
        public abstract PrinterCartridgeNotify CartridgeNotify { get; set; }
        public abstract void ChangePrintSide(PrinterSide side);
        public abstract int CharacterSet { get; set; }
        public abstract int[] CharacterSetList { get; }
        public abstract void ClearOutput();
        public abstract bool CoverOpen { get; }
        public abstract void CutPaper(int percentage);
        public abstract void EndInsertion();
        public abstract void EndRemoval();
        public abstract event DeviceErrorEventHandler ErrorEvent;
        public abstract PrinterErrorLevel ErrorLevel { get; }
        public abstract PrinterStation ErrorStation { get; }
        public abstract string ErrorString { get; }
        public abstract bool FlagWhenIdle { get; set; }
        public abstract string[] FontTypefaceList { get; }
        public abstract PrinterCartridgeStates JrnCartridgeState { get; }
        public abstract PrinterColors JrnCurrentCartridge { get; set; }
        public abstract bool JrnEmpty { get; }
        public abstract bool JrnLetterQuality { get; set; }
        public abstract int JrnLineChars { get; set; }
        public abstract int[] JrnLineCharsList { get; }
        public abstract int JrnLineHeight { get; set; }
        public abstract int JrnLineSpacing { get; set; }
        public abstract int JrnLineWidth { get; }
        public abstract bool JrnNearEnd { get; }
        public abstract bool MapCharacterSet { get; set; }
        public abstract MapMode MapMode { get; set; }
        public abstract void MarkFeed(PrinterMarkFeeds type);
        public abstract event OutputCompleteEventHandler OutputCompleteEvent;
        public abstract int OutputId { get; }
        public abstract void PrintBarCode(PrinterStation station, string data, BarCodeSymbology symbology, int height, int width, int alignment, BarCodeTextPosition textPosition);
        public abstract void PrintBitmap(PrinterStation station, string fileName, int width, int alignment);
        public abstract void PrintImmediate(PrinterStation station, string data);
        public abstract void PrintNormal(PrinterStation station, string data);
        public abstract void PrintTwoNormal(PrinterStation stations, string data1, string data2);
        public abstract Rotation[] RecBarCodeRotationList { get; }
        public abstract Rotation[] RecBitmapRotationList { get; }
        public abstract PrinterCartridgeStates RecCartridgeState { get; }
        public abstract PrinterColors RecCurrentCartridge { get; set; }
        public abstract bool RecEmpty { get; }
        public abstract bool RecLetterQuality { get; set; }
        public abstract int RecLineChars { get; set; }
        public abstract int[] RecLineCharsList { get; }
        public abstract int RecLineHeight { get; set; }
        public abstract int RecLineSpacing { get; set; }
        public abstract int RecLineWidth { get; }
        public abstract int RecLinesToPaperCut { get; }
        public abstract bool RecNearEnd { get; }
        public abstract int RecSidewaysMaxChars { get; }
        public abstract int RecSidewaysMaxLines { get; }
        public abstract void RotatePrint(PrinterStation station, PrintRotation rotation);
        public abstract Rotation RotateSpecial { get; set; }
        public abstract void SetBitmap(int bitmapNumber, PrinterStation station, string fileName, int width, int alignment);
        public abstract void SetLogo(PrinterLogoLocation location, string data);
        public abstract Rotation[] SlpBarCodeRotationList { get; }
        public abstract Rotation[] SlpBitmapRotationList { get; }
        public abstract PrinterCartridgeStates SlpCartridgeState { get; }
        public abstract PrinterColors SlpCurrentCartridge { get; set; }
        public abstract bool SlpEmpty { get; }
        public abstract bool SlpLetterQuality { get; set; }
        public abstract int SlpLineChars { get; set; }
        public abstract int[] SlpLineCharsList { get; }
        public abstract int SlpLineHeight { get; set; }
        public abstract int SlpLineSpacing { get; set; }
        public abstract int SlpLineWidth { get; }
        public abstract int SlpLinesNearEndToEnd { get; }
        public abstract int SlpMaxLines { get; }
        public abstract bool SlpNearEnd { get; }
        public abstract PrinterSide SlpPrintSide { get; }
        public abstract int SlpSidewaysMaxChars { get; }
        public abstract int SlpSidewaysMaxLines { get; }
        public abstract void TransactionPrint(PrinterStation station, PrinterTransactionControl control);
        public abstract void ValidateData(PrinterStation station, string data);
    }
}
