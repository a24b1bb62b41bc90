/*
 * Holds one transaction record as a set of string fields, with no parsing, conversion or
 * validation of its own. A caller fills it through one of six constructors, chosen purely by how
 * many values it passes, because each constructor maps a different record layout onto the shared
 * fields. Fields that the chosen constructor does not take stay null. Four fields can only be
 * filled afterwards through setters. A caller reading values back must therefore expect null for
 * anything its layout did not supply, and every accessor simply returns or stores the field as it
 * is.
 */
namespace ServicesINCTF
{
    /// <summary>
    /// Only the last seven fields have setters, so every other field is fixed once the constructor
    /// has run.
    /// </summary>
    class INCTF
    {
        /// <summary>
        /// Every field holds whatever text the caller passed: nothing is trimmed, padded or
        /// converted here.
        /// </summary>
        private string transCode;
        private string transCdeQualifier;
        private string transCompSeqNumber;
        private string desBIN;
        private string srcBIN;
        private string reasonCode;
        private string originCountryCde;
        private string eventDate;
        private string accountNumber;
        private string accountNumExtension;
        private string destAmount;
        private string destCurrCode;
        private string srcAmount;
        private string srcCurrCode;
        private string originName;
        private string originCity;
        private string originZip;
        private string originState;
        private string merchantTel;
        private string merchantVerificationValue;
        private string messageText;
        private string settlementFlag;
        private string transID;
        private string fundingSrc;
        private string centralProcessDate;
        private string reimburAttribute;
        private string floorLimitIndi;
        private string crbExcepFileIndi;
        private string PCASIndicator;
        private string acqRefeNumber;
        private string acqBusinessId;
        private string purchaseDate;
        private string merchantName;
        private string merchantCity;
        private string merchantCountryCode;
        private string merchantCategoryCode;
        private string merchantZipCode;
        private string merchantProvinceCode;
        private string reqPayServices;
        private string numbOfPayForms;
        private string usageCode;
        private string authCharIndi;
        private string authCode;
        private string posTerminalCapa;
        private string internationalFeeIndi;
        private string cardholderID;
        private string collectionOnlyFlag;
        private string posEntryMode;
        /// <summary>
        /// Filled by the 22-, 27- and 37-value constructors or later through
        /// setInterchangeFeeAmount; a setter call overwrites any value a constructor stored.
        /// </summary>
        private string interchangeFeeAmount;
        private string issuerCharge;
        private string reserved;
        /// <summary>
        /// No constructor sets loc, branch, cardPrg or sequenceTxn, so they stay null until their
        /// setters run.
        /// </summary>
        private string loc;
        private string branch;
        private string cardPrg;
        private string sequenceTxn;

        /// <summary>
        /// Layout with message text and funding source, taking 21 values. Because every parameter
        /// is a string, overloads differ only by count, so passing 21 arguments selects this one
        /// and the 18th argument lands in fundingSrc. Originator-address, merchant, acquirer and
        /// point-of-sale fields stay null.
        /// </summary>
        public INCTF(string transCode, string transCdeQualifier, string transCompSeqNumber, string desBIN, string srcBIN, string reasonCode, string originCountryCde, string eventDate, string accountNumber, string accountNumExtension, string destAmount, string destCurrCode, string srcAmount, string srcCurrCode, string messageText, string settlementFlag, string transID, string fundingSrc, string centralProcessDate, string reimburAttribute, string reserved)
        {
            // Assignments map parameters to fields one to one. Since every type matches, a
            // parameter paired with the wrong field would still compile, so each line needs
            // checking when a layout changes.
            this.transCode = transCode;
            this.transCdeQualifier = transCdeQualifier;
            this.transCompSeqNumber = transCompSeqNumber;
            this.desBIN = desBIN;
            this.srcBIN = srcBIN;
            this.reasonCode = reasonCode;
            this.originCountryCde = originCountryCde;
            this.eventDate = eventDate;
            this.accountNumber = accountNumber;
            this.accountNumExtension = accountNumExtension;
            this.destAmount = destAmount;
            this.destCurrCode = destCurrCode;
            this.srcAmount = srcAmount;
            this.srcCurrCode = srcCurrCode;
            this.messageText = messageText;
            this.settlementFlag = settlementFlag;
            this.transID = transID;
            this.fundingSrc = fundingSrc;
            this.centralProcessDate = centralProcessDate;
            this.reimburAttribute = reimburAttribute;
            this.reserved = reserved;
        }

        /// <summary>
        /// Takes 20 values and no funding source. The 18th argument is stored as reserved, where
        /// the 21-value form stores it as fundingSrc, and the last value is reimburAttribute rather
        /// than reserved. For example, values "A", "B", "C" in positions 18 to 20 give reserved
        /// "A", centralProcessDate "B" and reimburAttribute "C". fundingSrc stays null.
        /// </summary>
        public INCTF(string transCode, string transCdeQualifier, string transCompSeqNumber, string desBIN, string srcBIN, string reasonCode, string originCountryCde, string eventDate, string accountNumber, string accountNumExtension, string destAmount, string destCurrCode, string srcAmount, string srcCurrCode, string messageText, string settlementFlag, string transID, string reserved, string centralProcessDate, string reimburAttribute)
        {
            this.transCode = transCode;
            this.transCdeQualifier = transCdeQualifier;
            this.transCompSeqNumber = transCompSeqNumber;
            this.desBIN = desBIN;
            this.srcBIN = srcBIN;
            this.reasonCode = reasonCode;
            this.originCountryCde = originCountryCde;
            this.eventDate = eventDate;
            this.accountNumber = accountNumber;
            this.accountNumExtension = accountNumExtension;
            this.destAmount = destAmount;
            this.destCurrCode = destCurrCode;
            this.srcAmount = srcAmount;
            this.srcCurrCode = srcCurrCode;
            this.messageText = messageText;
            this.settlementFlag = settlementFlag;
            this.transID = transID;
            this.reserved = reserved;
            this.centralProcessDate = centralProcessDate;
            this.reimburAttribute = reimburAttribute;
        }

        /// <summary>
        /// Same as the 21-value layout, with interchangeFeeAmount inserted as value 21, so reserved
        /// moves to position 22. Adding or removing a parameter in any overload can collide with
        /// another overload's count, since no parameter type tells them apart.
        /// </summary>
        public INCTF(string transCode, string transCdeQualifier, string transCompSeqNumber, string desBIN, string srcBIN, string reasonCode, string originCountryCde, string eventDate, string accountNumber, string accountNumExtension, string destAmount, string destCurrCode, string srcAmount, string srcCurrCode, string messageText, string settlementFlag, string transID, string fundingSrc, string centralProcessDate, string reimburAttribute, string interchangeFeeAmount, string reserved)
        {
            this.transCode = transCode;
            this.transCdeQualifier = transCdeQualifier;
            this.transCompSeqNumber = transCompSeqNumber;
            this.desBIN = desBIN;
            this.srcBIN = srcBIN;
            this.reasonCode = reasonCode;
            this.originCountryCde = originCountryCde;
            this.eventDate = eventDate;
            this.accountNumber = accountNumber;
            this.accountNumExtension = accountNumExtension;
            this.destAmount = destAmount;
            this.destCurrCode = destCurrCode;
            this.srcAmount = srcAmount;
            this.srcCurrCode = srcCurrCode;
            this.messageText = messageText;
            this.settlementFlag = settlementFlag;
            this.transID = transID;
            this.fundingSrc = fundingSrc;
            this.centralProcessDate = centralProcessDate;
            this.reimburAttribute = reimburAttribute;
            this.interchangeFeeAmount = interchangeFeeAmount;
            this.reserved = reserved;
        }

        /// <summary>
        /// 27-value layout that drops messageText. In its place, right after the source currency
        /// code, it takes the originator name, city, ZIP and state, then the merchant telephone and
        /// verification value. messageText stays null for objects built this way.
        /// </summary>
        public INCTF(string transCode, string transCdeQualifier, string transCompSeqNumber, string desBIN, string srcBIN, string reasonCode, string originCountryCde, string eventDate, string accountNumber, string accountNumExtension, string destAmount, string destCurrCode, string srcAmount, string srcCurrCode, string originName, string originCity, string originZip, string originState, string merchantTel, string merchantVerificationValue, string settlementFlag, string transID, string fundingSrc, string centralProcessDate, string reimburAttribute, string interchangeFeeAmount, string reserved)
        {
            this.transCode = transCode;
            this.transCdeQualifier = transCdeQualifier;
            this.transCompSeqNumber = transCompSeqNumber;
            this.desBIN = desBIN;
            this.srcBIN = srcBIN;
            this.reasonCode = reasonCode;
            this.originCountryCde = originCountryCde;
            this.eventDate = eventDate;
            this.accountNumber = accountNumber;
            this.accountNumExtension = accountNumExtension;
            this.destAmount = destAmount;
            this.destCurrCode = destCurrCode;
            this.srcAmount = srcAmount;
            this.srcCurrCode = srcCurrCode;
            this.originName = originName;
            this.originCity = originCity;
            this.originZip = originZip;
            this.originState = originState;
            this.merchantTel = merchantTel;
            this.merchantVerificationValue = merchantVerificationValue;
            this.settlementFlag = settlementFlag;
            this.transID = transID;
            this.fundingSrc = fundingSrc;
            this.centralProcessDate = centralProcessDate;
            this.reimburAttribute = reimburAttribute;
            this.interchangeFeeAmount = interchangeFeeAmount;
            this.reserved = reserved;
        }

        /// <summary>
        /// 35-value layout of a different shape. The account number comes fourth, and there is no
        /// BIN, originator country, event date, transaction identifier, funding source or reserved
        /// value, so those fields stay null. It fills the acquirer, merchant, authorization and
        /// point-of-sale fields that the shorter layouts leave null.
        /// </summary>
        public INCTF(string transCode, string transCdeQualifier, string transCompSeqNumber, string accountNumber, string accountNumExtension, string floorLimitIndi, string crbExcepFileIndi, string PCASIndicator, string acqRefeNumber, string acqBusinessId, string purchaseDate, string destAmount, string destCurrCode, string srcAmount, string srcCurrCode, string merchantName, string merchantCity, string merchantCountryCode, string merchantCategoryCode, string merchantZipCode, string merchantProvinceCode, string reqPayServices, string numbOfPayForms, string usageCode, string reasonCode, string settlementFlag, string authCharIndi, string authCode, string posTerminalCapa, string internationalFeeIndi, string cardholderID, string collectionOnlyFlag, string posEntryMode, string centralProcessDate, string reimburAttribute)
        {
            // The order of these assignments does not matter. What matters is that each
            // parameter's position matches the order in which the caller supplies its values.
            this.transCode = transCode;
            this.transCdeQualifier = transCdeQualifier;
            this.transCompSeqNumber = transCompSeqNumber;
            this.accountNumber = accountNumber;
            this.accountNumExtension = accountNumExtension;
            this.floorLimitIndi = floorLimitIndi;
            this.crbExcepFileIndi = crbExcepFileIndi;
            this.PCASIndicator = PCASIndicator;
            this.acqRefeNumber = acqRefeNumber;
            this.acqBusinessId = acqBusinessId;
            this.purchaseDate = purchaseDate;
            this.destAmount = destAmount;
            this.destCurrCode = destCurrCode;
            this.srcAmount = srcAmount;
            this.srcCurrCode = srcCurrCode;
            this.merchantName = merchantName;
            this.merchantCity = merchantCity;
            this.merchantCountryCode = merchantCountryCode;
            this.merchantCategoryCode = merchantCategoryCode;
            this.merchantZipCode = merchantZipCode;
            this.merchantProvinceCode = merchantProvinceCode;
            this.reqPayServices = reqPayServices;
            this.numbOfPayForms = numbOfPayForms;
            this.usageCode = usageCode;
            this.reasonCode = reasonCode;
            this.settlementFlag = settlementFlag;
            this.authCharIndi = authCharIndi;
            this.authCode = authCode;
            this.posTerminalCapa = posTerminalCapa;
            this.internationalFeeIndi = internationalFeeIndi;
            this.cardholderID = cardholderID;
            this.collectionOnlyFlag = collectionOnlyFlag;
            this.posEntryMode = posEntryMode;
            this.centralProcessDate = centralProcessDate;
            this.reimburAttribute = reimburAttribute;
        }

        /// <summary>
        /// Identical to the 35-value layout, with interchangeFeeAmount and issuerCharge appended as
        /// values 36 and 37. It is the only constructor that sets issuerCharge.
        /// </summary>
        public INCTF(string transCode, string transCdeQualifier, string transCompSeqNumber, string accountNumber, string accountNumExtension, string floorLimitIndi, string crbExcepFileIndi, string PCASIndicator, string acqRefeNumber, string acqBusinessId, string purchaseDate, string destAmount, string destCurrCode, string srcAmount, string srcCurrCode, string merchantName, string merchantCity, string merchantCountryCode, string merchantCategoryCode, string merchantZipCode, string merchantProvinceCode, string reqPayServices, string numbOfPayForms, string usageCode, string reasonCode, string settlementFlag, string authCharIndi, string authCode, string posTerminalCapa, string internationalFeeIndi, string cardholderID, string collectionOnlyFlag, string posEntryMode, string centralProcessDate, string reimburAttribute, string interchangeFeeAmount, string issuerCharge)
        {
            this.transCode = transCode;
            this.transCdeQualifier = transCdeQualifier;
            this.transCompSeqNumber = transCompSeqNumber;
            this.accountNumber = accountNumber;
            this.accountNumExtension = accountNumExtension;
            this.floorLimitIndi = floorLimitIndi;
            this.crbExcepFileIndi = crbExcepFileIndi;
            this.PCASIndicator = PCASIndicator;
            this.acqRefeNumber = acqRefeNumber;
            this.acqBusinessId = acqBusinessId;
            this.purchaseDate = purchaseDate;
            this.destAmount = destAmount;
            this.destCurrCode = destCurrCode;
            this.srcAmount = srcAmount;
            this.srcCurrCode = srcCurrCode;
            this.merchantName = merchantName;
            this.merchantCity = merchantCity;
            this.merchantCountryCode = merchantCountryCode;
            this.merchantCategoryCode = merchantCategoryCode;
            this.merchantZipCode = merchantZipCode;
            this.merchantProvinceCode = merchantProvinceCode;
            this.reqPayServices = reqPayServices;
            this.numbOfPayForms = numbOfPayForms;
            this.usageCode = usageCode;
            this.reasonCode = reasonCode;
            this.settlementFlag = settlementFlag;
            this.authCharIndi = authCharIndi;
            this.authCode = authCode;
            this.posTerminalCapa = posTerminalCapa;
            this.internationalFeeIndi = internationalFeeIndi;
            this.cardholderID = cardholderID;
            this.collectionOnlyFlag = collectionOnlyFlag;
            this.posEntryMode = posEntryMode;
            this.centralProcessDate = centralProcessDate;
            this.reimburAttribute = reimburAttribute;
            this.interchangeFeeAmount = interchangeFeeAmount;
            this.issuerCharge = issuerCharge;
        }

        /// <summary>
        /// Transaction code, qualifier, sequence number, account number and extension, both amounts
        /// and currency codes, reason code, settlement flag, central processing date and
        /// reimbursement attribute are taken by all six constructors. Their getters return whatever
        /// the caller passed, and null only if null was passed.
        /// </summary>
        public string getTransCode()
        {
            return transCode;
        }

        public string getTransCdeQualifier()
        {
            return transCdeQualifier;
        }

        public string getTransCompSeqNumber()
        {
            return transCompSeqNumber;
        }

        /// <summary>
        /// Destination and source BIN, originator country code, event date and transaction
        /// identifier come only from the four shorter constructors; the 35- and 37-value forms
        /// leave them null.
        /// </summary>
        public string getDesBIN()
        {
            return desBIN;
        }

        public string getSrcBIN()
        {
            return srcBIN;
        }

        public string getReasonCode()
        {
            return reasonCode;
        }

        public string getOriginCountryCde()
        {
            return originCountryCde;
        }

        /// <summary>
        /// Returned exactly as passed; no date parsing happens here, so any format check belongs to
        /// the caller.
        /// </summary>
        public string getEventDate()
        {
            return eventDate;
        }

        public string getAccountNumber()
        {
            return accountNumber;
        }

        public string getAccountNumExtension()
        {
            return accountNumExtension;
        }

        /// <summary>
        /// Amounts are text, so sums or comparisons need conversion by the caller. Compared as
        /// strings, "100" orders before "20".
        /// </summary>
        public string getDestAmount()
        {
            return destAmount;
        }

        public string getDestCurrCode()
        {
            return destCurrCode;
        }

        public string getSrcAmount()
        {
            return srcAmount;
        }

        public string getSrcCurrCode()
        {
            return srcCurrCode;
        }

        /// <summary>
        /// Originator name, city, ZIP and state, merchant telephone and verification value are set
        /// only by the 27-value constructor and are null otherwise.
        /// </summary>
        public string getOriginName()
        {
            return originName;
        }

        public string getOriginCity()
        {
            return originCity;
        }

        public string getOriginZip()
        {
            return originZip;
        }

        public string getOriginState()
        {
            return originState;
        }

        public string getMerchantTel()
        {
            return merchantTel;
        }

        public string getMerchantVerificationValue()
        {
            return merchantVerificationValue;
        }

        /// <summary>
        /// Null for objects built by the 27-, 35- and 37-value constructors, which take no message
        /// text.
        /// </summary>
        public string getMessageText()
        {
            return messageText;
        }

        public string getSettlementFlag()
        {
            return settlementFlag;
        }

        public string getTransID()
        {
            return transID;
        }

        /// <summary>
        /// Funding source is set by the 21-, 22- and 27-value constructors. The 20-value form
        /// stores its 18th value as reserved instead, so this getter returns null for objects built
        /// that way.
        /// </summary>
        public string getFundingSrc()
        {
            return fundingSrc;
        }

        public string getCentralProcessDate()
        {
            return centralProcessDate;
        }

        public string getReimburAttribute()
        {
            return reimburAttribute;
        }

        /// <summary>
        /// This getter and the ones after it down to getPOSEntryMode return null unless one of the
        /// two longest constructors built the object.
        /// </summary>
        public string getFloorLimitIndi()
        {
            return floorLimitIndi;
        }

        public string getCRBExcepFileIndi()
        {
            return crbExcepFileIndi;
        }

        public string getPCASIndicator()
        {
            return PCASIndicator;
        }

        public string getAcqRefeNumber()
        {
            return acqRefeNumber;
        }

        public string getAcqBusinessId()
        {
            return acqBusinessId;
        }

        public string getPurchaseDate()
        {
            return purchaseDate;
        }

        public string getMerchantName()
        {
            return merchantName;
        }

        public string getMerchantCity()
        {
            return merchantCity;
        }

        public string getMerchantCountryCode()
        {
            return merchantCountryCode;
        }

        public string getMerchantCategoryCode()
        {
            return merchantCategoryCode;
        }

        public string getMerchantZipCode()
        {
            return merchantZipCode;
        }

        public string getMerchantProvinceCode()
        {
            return merchantProvinceCode;
        }

        public string getReqPayServices()
        {
            return reqPayServices;
        }

        public string getNumbOfPayForms()
        {
            return numbOfPayForms;
        }

        public string getUsageCode()
        {
            return usageCode;
        }

        public string getAuthCharIndi()
        {
            return authCharIndi;
        }

        public string getAuthCode()
        {
            return authCode;
        }

        public string getPOSTerminalCapa()
        {
            return posTerminalCapa;
        }

        public string getInternationalFeeIndi()
        {
            return internationalFeeIndi;
        }

        public string getCardholderID()
        {
            return cardholderID;
        }

        public string getCollectionOnlyFlag()
        {
            return collectionOnlyFlag;
        }

        public string getPOSEntryMode()
        {
            return posEntryMode;
        }

        /// <summary>
        /// Null when the object came from the 20-, 21- or 35-value constructor and
        /// setInterchangeFeeAmount was never called.
        /// </summary>
        public string getInterchangeFeeAmount()
        {
            return interchangeFeeAmount;
        }

        /// <summary>
        /// Overwrites any value a constructor stored; passing null clears it.
        /// </summary>
        public void setInterchangeFeeAmount(string interchangeFeeAmount)
        {
            this.interchangeFeeAmount = interchangeFeeAmount;
        }

        /// <summary>
        /// Set only by the 37-value constructor or by setIssuerCharge.
        /// </summary>
        public string getIssuerCharge()
        {
            return issuerCharge;
        }

        public void setIssuerCharge(string issuerCharge)
        {
            this.issuerCharge = issuerCharge;
        }

        /// <summary>
        /// Set by the four shorter constructors; the 35- and 37-value forms leave it null until
        /// setReserved runs.
        /// </summary>
        public string getReserved()
        {
            return reserved;
        }

        /// <summary>
        /// Lets a caller fill reserved for the 35- and 37-value layouts, or replace the value a
        /// shorter constructor stored.
        /// </summary>
        public void setReserved(string reserved)
        {
            this.reserved = reserved;
        }

        /// <summary>
        /// No constructor sets this field or the three after it, so each reads null until its
        /// setter has been called.
        /// </summary>
        public string getLoc()
        {
            return loc;
        }

        public void setLoc(string loc)
        {
            this.loc = loc;
        }

        public string getBranch()
        {
            return branch;
        }

        public void setBranch(string branch)
        {
            this.branch = branch;
        }

        public string getCardPrg()
        {
            return cardPrg;
        }

        public void setCardPrg(string cardPrg)
        {
            this.cardPrg = cardPrg;
        }

        public string getSequenceTxn()
        {
            return sequenceTxn;
        }

        /// <summary>
        /// Stores the value as given; nothing checks its format or that it is unique across
        /// records.
        /// </summary>
        public void setSequenceTxn(string sequenceTxn)
        {
            this.sequenceTxn = sequenceTxn;
        }
    }
}
