namespace SMSClient
{
    /// <summary>
    /// One row of the Recipients table.
    /// </summary>
    public class RecipientData
    {
        public int ID;
        public string Name;
        public string Surname;
        public string PhoneNumber;
        public string Description;
    }
}
