/*
 * Supplies the fixed, ordered set of column titles for a spreadsheet of transaction records. The
 * single static method builds the list from literals on every call, so the order of the Add calls
 * is the column order. Nothing here reads data. Any code that writes rows must emit its values in
 * this same order, or titles and cells will not line up.
 */
using System.Collections.Generic;

namespace ServicesINCTF
{
    class HeaderExcel
    {
        /// <summary>
        /// Returns a new list of 54 titles on every call, so a caller may change its copy without
        /// affecting later calls. Inserting or moving an entry shifts every column after it.
        /// </summary>
        public static List<string> getListHeader()
        {
            List<string> listHeader = new List<string>();
            listHeader.Add("Transaction Code");
            listHeader.Add("Transaction Code Qualifier");
            listHeader.Add("Transaction Component Sequence Number");
            listHeader.Add("Destination BIN");
            listHeader.Add("Source BIN");
            listHeader.Add("Reason Code");
            listHeader.Add("Originator Country Code");
            listHeader.Add("Event Date");
            listHeader.Add("Account Number");
            listHeader.Add("Account Number Extension");
            listHeader.Add("Destination Amount");
            listHeader.Add("Destination Currency Code");
            listHeader.Add("Source Amount");
            listHeader.Add("Source Current Code");
            listHeader.Add("Message Text");
            listHeader.Add("Originator Name");
            listHeader.Add("Originator City");
            listHeader.Add("Originator ZIP Code");
            listHeader.Add("Originator State");
            listHeader.Add("Merchant Telephone Number");
            listHeader.Add("Merchant Verification Value");
            listHeader.Add("Merchant Name");
            listHeader.Add("Merchant City");
            listHeader.Add("Merchant Country Code");
            listHeader.Add("Merchant Category Code");
            listHeader.Add("Merchant ZIP Code");
            listHeader.Add("Merchant State/Province Code");
            listHeader.Add("Settlement Flag");
            listHeader.Add("Interchange Fee Amount");
            listHeader.Add("Transaction Identifier");
            // One title covers both the funding source and the reserved value, so the list has one
            // entry fewer than the record class has fields.
            listHeader.Add("Funding Source / Reserved");
            listHeader.Add("Central Processing Date (YDDD)");
            listHeader.Add("Reimbursement Attribute");
            listHeader.Add("Floor Limit Indicator");
            listHeader.Add("CRB/Exception File Indicator");
            listHeader.Add("Positive Cardholder Authorization Service (PCAS) Indicator");
            listHeader.Add("Acquirer Reference Number");
            listHeader.Add("Acquirer's Business ID");
            listHeader.Add("Purchase Date (MMDD)");
            listHeader.Add("Request Payment Service");
            listHeader.Add("Number of Payment Forms");
            listHeader.Add("Usage Code");
            listHeader.Add("Authorization Characteristics Indicator");
            listHeader.Add("Authorization Code");
            listHeader.Add("POS Terminal Capability");
            listHeader.Add("International Fee Indicator");
            listHeader.Add("Cardholder ID Method");
            listHeader.Add("Collection-Only Flag");
            listHeader.Add("POS Entry Mode");
            listHeader.Add("Issuer Charge");
            // These last four titles share their names with the four record fields that are filled
            // only through setters.
            listHeader.Add("LOC");
            listHeader.Add("Branch Code");
            listHeader.Add("Card Prg");
            listHeader.Add("Sequence TXN");
            return listHeader;
        }
    }
}
