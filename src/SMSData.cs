namespace SMSClient
{
    /// <summary>
    /// One SMS as ListSMSControl lists it: ID is its 1-based row number, SMSTextID its database key
    /// and ListItemIndex the position of its row in the list view.
    /// </summary>
    public class SMSData
    {
        public int ID;
        public string Name;
        public string PhoneNumber;
        public string Date;
        public string Result;
        public int SMSTextID;
        public int ListItemIndex;
    }
}
