/*
 * Persistent XPO record for one test result, mapped to a table through XPLiteObject, with ID as
 * its key. Each property keeps its value in a backing field and assigns it through
 * SetPropertyValue, so the session can track changes. Identity data for the _NE and _FE sides,
 * cable and operator details, test settings and nullable worst-case results are independent
 * columns with no logic linking them. Child NEXT records link back through a named association,
 * and instances must be created with a Session.
 */
using System;
using System.Security.Cryptography;
using System.Security;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace LANTATOR.Views.RALMETECModel
{
    using NEXT = LANTATOR.Views.IDCModel.NEXT;
    /// <summary>
    /// XPLiteObject adds no optimistic-locking or deferred-deletion columns, so the table holds
    /// only the columns declared here and a delete removes the row outright.
    /// </summary>
    public class Test : XPLiteObject
    {
        int fID;
        /// <summary>
        /// Key without AutoGenerate leaves ID to the caller, so each new record needs a unique
        /// value assigned before it is saved.
        /// </summary>
        [Key]
        public int ID
        {
            get { return fID; }
            // SetPropertyValue compares the new value with the field, assigns it, and on a change
            // notifies the session so the object is written on commit; assigning the field
            // directly would skip that notification.
            set { SetPropertyValue<int>("ID", ref fID, value); }
        }
        int fParentID;
        /// <summary>
        /// Declares one composite index over ParentID followed by TestName, named testUniq, so
        /// lookups filtering on ParentID alone or on both can use it.
        /// </summary>
        [Indexed("TestName", Name = "testUniq")]
        public int ParentID
        {
            get { return fParentID; }
            set { SetPropertyValue<int>("ParentID", ref fParentID, value); }
        }
        int fRev;
        public int Rev
        {
            get { return fRev; }
            set { SetPropertyValue<int>("Rev", ref fRev, value); }
        }
        string fTester;
        /// <summary>
        /// Size(32) fixes the column length at 32 characters; a longer string depends on the
        /// database for how it is handled on save.
        /// </summary>
        [Size(32)]
        public string Tester
        {
            get { return fTester; }
            set { SetPropertyValue<string>("Tester", ref fTester, value); }
        }
        /// <summary>
        /// The _NE and _FE groups mirror each other field for field, with the same types and sizes;
        /// nothing here copies or compares values between the two sides.
        /// </summary>
        int fSerialNumber_NE;
        public int SerialNumber_NE
        {
            get { return fSerialNumber_NE; }
            set { SetPropertyValue<int>("SerialNumber_NE", ref fSerialNumber_NE, value); }
        }
        int fModelNumber_NE;
        public int ModelNumber_NE
        {
            get { return fModelNumber_NE; }
            set { SetPropertyValue<int>("ModelNumber_NE", ref fModelNumber_NE, value); }
        }
        /// <summary>
        /// Stored as a plain int rather than a DateTime; this class does no conversion, so readers
        /// must know how the value is encoded.
        /// </summary>
        int fCalDateTime_NE;
        public int CalDateTime_NE
        {
            get { return fCalDateTime_NE; }
            set { SetPropertyValue<int>("CalDateTime_NE", ref fCalDateTime_NE, value); }
        }
        string fCalFMWVersion_NE;
        [Size(32)]
        public string CalFMWVersion_NE
        {
            get { return fCalFMWVersion_NE; }
            set { SetPropertyValue<string>("CalFMWVersion_NE", ref fCalFMWVersion_NE, value); }
        }
        int fAdapterID_NE;
        public int AdapterID_NE
        {
            get { return fAdapterID_NE; }
            set { SetPropertyValue<int>("AdapterID_NE", ref fAdapterID_NE, value); }
        }
        string fAdapterDescription_NE;
        [Size(32)]
        public string AdapterDescription_NE
        {
            get { return fAdapterDescription_NE; }
            set { SetPropertyValue<string>("AdapterDescription_NE", ref fAdapterDescription_NE, value); }
        }
        string fFirmwareVersion_NE;
        [Size(32)]
        public string FirmwareVersion_NE
        {
            get { return fFirmwareVersion_NE; }
            set { SetPropertyValue<string>("FirmwareVersion_NE", ref fFirmwareVersion_NE, value); }
        }
        int fSerialNumber_FE;
        public int SerialNumber_FE
        {
            get { return fSerialNumber_FE; }
            set { SetPropertyValue<int>("SerialNumber_FE", ref fSerialNumber_FE, value); }
        }
        int fModelNumber_FE;
        public int ModelNumber_FE
        {
            get { return fModelNumber_FE; }
            set { SetPropertyValue<int>("ModelNumber_FE", ref fModelNumber_FE, value); }
        }
        int fCalDateTime_FE;
        public int CalDateTime_FE
        {
            get { return fCalDateTime_FE; }
            set { SetPropertyValue<int>("CalDateTime_FE", ref fCalDateTime_FE, value); }
        }
        string fCalFMWVersion_FE;
        [Size(32)]
        public string CalFMWVersion_FE
        {
            get { return fCalFMWVersion_FE; }
            set { SetPropertyValue<string>("CalFMWVersion_FE", ref fCalFMWVersion_FE, value); }
        }
        int fAdapterID_FE;
        public int AdapterID_FE
        {
            get { return fAdapterID_FE; }
            set { SetPropertyValue<int>("AdapterID_FE", ref fAdapterID_FE, value); }
        }
        string fAdapterDescription_FE;
        [Size(32)]
        public string AdapterDescription_FE
        {
            get { return fAdapterDescription_FE; }
            set { SetPropertyValue<string>("AdapterDescription_FE", ref fAdapterDescription_FE, value); }
        }
        string fFirmwareVersion_FE;
        [Size(32)]
        public string FirmwareVersion_FE
        {
            get { return fFirmwareVersion_FE; }
            set { SetPropertyValue<string>("FirmwareVersion_FE", ref fFirmwareVersion_FE, value); }
        }
        int fBitsJumble;
        public int BitsJumble
        {
            get { return fBitsJumble; }
            set { SetPropertyValue<int>("BitsJumble", ref fBitsJumble, value); }
        }
        /// <summary>
        /// A short maps to a 16-bit column, so only values from -32768 to 32767 can be stored.
        /// </summary>
        short fCurrentManufacturerIndex;
        public short CurrentManufacturerIndex
        {
            get { return fCurrentManufacturerIndex; }
            set { SetPropertyValue<short>("CurrentManufacturerIndex", ref fCurrentManufacturerIndex, value); }
        }
        string fManufacturerCableName;
        [Size(32)]
        public string ManufacturerCableName
        {
            get { return fManufacturerCableName; }
            set { SetPropertyValue<string>("ManufacturerCableName", ref fManufacturerCableName, value); }
        }
        /// <summary>
        /// With no Size attribute this column gets XPO's default string length instead of 32, and
        /// it is the second column of the testUniq index.
        /// </summary>
        string fTestName;
        public string TestName
        {
            get { return fTestName; }
            set { SetPropertyValue<string>("TestName", ref fTestName, value); }
        }
        int fThe606AType;
        public int The606AType
        {
            get { return fThe606AType; }
            set { SetPropertyValue<int>("The606AType", ref fThe606AType, value); }
        }
        string fOperatorName;
        [Size(32)]
        public string OperatorName
        {
            get { return fOperatorName; }
            set { SetPropertyValue<string>("OperatorName", ref fOperatorName, value); }
        }
        string fCompanyName;
        [Size(32)]
        public string CompanyName
        {
            get { return fCompanyName; }
            set { SetPropertyValue<string>("CompanyName", ref fCompanyName, value); }
        }
        string fContractorName;
        [Size(32)]
        public string ContractorName
        {
            get { return fContractorName; }
            set { SetPropertyValue<string>("ContractorName", ref fContractorName, value); }
        }
        /// <summary>
        /// This int property is named DateTime, yet the field declaration for fDate further down
        /// still means System.DateTime, because names in a type position resolve only to types.
        /// </summary>
        int fDateTime;
        public int DateTime
        {
            get { return fDateTime; }
            set { SetPropertyValue<int>("DateTime", ref fDateTime, value); }
        }
        string fCableName;
        [Size(32)]
        public string CableName
        {
            get { return fCableName; }
            set { SetPropertyValue<string>("CableName", ref fCableName, value); }
        }
        short fPairs;
        public short Pairs
        {
            get { return fPairs; }
            set { SetPropertyValue<short>("Pairs", ref fPairs, value); }
        }
        /// <summary>
        /// Four byte columns, each limited to 0 to 255; there are always exactly four, whatever
        /// value Pairs holds.
        /// </summary>
        byte fPairSpec1;
        public byte PairSpec1
        {
            get { return fPairSpec1; }
            set { SetPropertyValue<byte>("PairSpec1", ref fPairSpec1, value); }
        }
        byte fPairSpec2;
        public byte PairSpec2
        {
            get { return fPairSpec2; }
            set { SetPropertyValue<byte>("PairSpec2", ref fPairSpec2, value); }
        }
        byte fPairSpec3;
        public byte PairSpec3
        {
            get { return fPairSpec3; }
            set { SetPropertyValue<byte>("PairSpec3", ref fPairSpec3, value); }
        }
        byte fPairSpec4;
        public byte PairSpec4
        {
            get { return fPairSpec4; }
            set { SetPropertyValue<byte>("PairSpec4", ref fPairSpec4, value); }
        }
        /// <summary>
        /// The four propagation-rate columns are shorts, so each is limited to the 16-bit signed
        /// range.
        /// </summary>
        short fPropRate1;
        public short PropRate1
        {
            get { return fPropRate1; }
            set { SetPropertyValue<short>("PropRate1", ref fPropRate1, value); }
        }
        short fPropRate2;
        public short PropRate2
        {
            get { return fPropRate2; }
            set { SetPropertyValue<short>("PropRate2", ref fPropRate2, value); }
        }
        short fPropRate3;
        public short PropRate3
        {
            get { return fPropRate3; }
            set { SetPropertyValue<short>("PropRate3", ref fPropRate3, value); }
        }
        short fPropRate4;
        public short PropRate4
        {
            get { return fPropRate4; }
            set { SetPropertyValue<short>("PropRate4", ref fPropRate4, value); }
        }
        /// <summary>
        /// StartFreq and StopFreq are doubles, kept apart from the int StartFrequency and
        /// StopFrequency columns below; setting one pair leaves the other unchanged.
        /// </summary>
        double fStartFreq;
        public double StartFreq
        {
            get { return fStartFreq; }
            set { SetPropertyValue<double>("StartFreq", ref fStartFreq, value); }
        }
        double fStopFreq;
        public double StopFreq
        {
            get { return fStopFreq; }
            set { SetPropertyValue<double>("StopFreq", ref fStopFreq, value); }
        }
        string fTestStandard;
        [Size(32)]
        public string TestStandard
        {
            get { return fTestStandard; }
            set { SetPropertyValue<string>("TestStandard", ref fTestStandard, value); }
        }
        short fTestFail;
        public short TestFail
        {
            get { return fTestFail; }
            set { SetPropertyValue<short>("TestFail", ref fTestFail, value); }
        }
        string fTestType;
        [Size(32)]
        public string TestType
        {
            get { return fTestType; }
            set { SetPropertyValue<string>("TestType", ref fTestType, value); }
        }
        string fUserNotes;
        /// <summary>
        /// UserNotes allows 50 characters, more than the 32 given to the other sized string
        /// columns.
        /// </summary>
        [Size(50)]
        public string UserNotes
        {
            get { return fUserNotes; }
            set { SetPropertyValue<string>("UserNotes", ref fUserNotes, value); }
        }
        /// <summary>
        /// These int start and stop values are separate columns from StartFreq and StopFreq, and no
        /// rounding or copying between the two pairs happens here.
        /// </summary>
        int fStartFrequency;
        public int StartFrequency
        {
            get { return fStartFrequency; }
            set { SetPropertyValue<int>("StartFrequency", ref fStartFrequency, value); }
        }
        int fStopFrequency;
        public int StopFrequency
        {
            get { return fStopFrequency; }
            set { SetPropertyValue<int>("StopFrequency", ref fStopFrequency, value); }
        }
        /// <summary>
        /// A real System.DateTime column, distinct from the int DateTime property above.
        /// </summary>
        DateTime fDate;
        public DateTime Date
        {
            get { return fDate; }
            set { SetPropertyValue<DateTime>("Date", ref fDate, value); }
        }
        /// <summary>
        /// Nullable doubles map to nullable columns, so null stays distinct from 0 and readers must
        /// check HasValue before using a result.
        /// </summary>
        double? fLengthWorstValueFeet;
        public double? LengthWorstValueFeet
        {
            get { return fLengthWorstValueFeet; }
            set { SetPropertyValue<double?>("LengthWorstValueFeet", ref fLengthWorstValueFeet, value); }
        }
        /// <summary>
        /// Feet and meters are stored as two independent columns; nothing here converts one into
        /// the other or keeps them consistent.
        /// </summary>
        double? fLengthWorstValueMeters;
        public double? LengthWorstValueMeters
        {
            get { return fLengthWorstValueMeters; }
            set { SetPropertyValue<double?>("LengthWorstValueMeters", ref fLengthWorstValueMeters, value); }
        }
        double? fInsertionLossWorstValue;
        public double? InsertionLossWorstValue
        {
            get { return fInsertionLossWorstValue; }
            set { SetPropertyValue<double?>("InsertionLossWorstValue", ref fInsertionLossWorstValue, value); }
        }
        double? fNEXTMargin;
        public double? NEXTMargin
        {
            get { return fNEXTMargin; }
            set { SetPropertyValue<double?>("NEXTMargin", ref fNEXTMargin, value); }
        }
        double? fReturnLossMargin;
        public double? ReturnLossMargin
        {
            get { return fReturnLossMargin; }
            set { SetPropertyValue<double?>("ReturnLossMargin", ref fReturnLossMargin, value); }
        }
        double? fACRNMargin;
        public double? ACRNMargin
        {
            get { return fACRNMargin; }
            set { SetPropertyValue<double?>("ACRNMargin", ref fACRNMargin, value); }
        }
        double? fACRFMargin;
        public double? ACRFMargin
        {
            get { return fACRFMargin; }
            set { SetPropertyValue<double?>("ACRFMargin", ref fACRFMargin, value); }
        }
        double? fPDelayWorstValue;
        public double? PDelayWorstValue
        {
            get { return fPDelayWorstValue; }
            set { SetPropertyValue<double?>("PDelayWorstValue", ref fPDelayWorstValue, value); }
        }
        double? fDelaySkewWorstValue;
        public double? DelaySkewWorstValue
        {
            get { return fDelaySkewWorstValue; }
            set { SetPropertyValue<double?>("DelaySkewWorstValue", ref fDelaySkewWorstValue, value); }
        }
        double? fDCResistanceWorstValue;
        public double? DCResistanceWorstValue
        {
            get { return fDCResistanceWorstValue; }
            set { SetPropertyValue<double?>("DCResistanceWorstValue", ref fDCResistanceWorstValue, value); }
        }
        /// <summary>
        /// The fiber length is stored independently in feet and in meters, like the copper length
        /// above.
        /// </summary>
        double? fFiberLengthFeet;
        public double? FiberLengthFeet
        {
            get { return fFiberLengthFeet; }
            set { SetPropertyValue<double?>("FiberLengthFeet", ref fFiberLengthFeet, value); }
        }
        double? fFiberLengthMeters;
        public double? FiberLengthMeters
        {
            get { return fFiberLengthMeters; }
            set { SetPropertyValue<double?>("FiberLengthMeters", ref fFiberLengthMeters, value); }
        }
        double? fFiberWorstMargin;
        public double? FiberWorstMargin
        {
            get { return fFiberWorstMargin; }
            set { SetPropertyValue<double?>("FiberWorstMargin", ref fFiberWorstMargin, value); }
        }

        #region Associations
        /// <summary>
        /// XPO pairs this collection with the reference in NEXT that carries the same association
        /// name, and GetCollection loads the linked rows through this object's session.
        /// </summary>
        [Association("NEXTReferencesTest", typeof(NEXT))]
        public XPCollection<NEXT> NEXTs
        {
            get { return GetCollection<NEXT>("NEXTs"); }
        }


        #endregion

        /// <summary>
        /// XPO creates and loads instances through this constructor; the session passed in is the
        /// one that tracks and saves the object.
        /// </summary>
        public Test(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs only for newly created objects, not for ones loaded from the
        /// database, so defaults for new records belong after the base call.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
