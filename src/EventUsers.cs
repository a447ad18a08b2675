namespace SMSClient
{
    /// <summary>
    /// One row of the EventUsers table: the recipient UserID belongs to the group EventID.
    /// </summary>
    public class EventUsers
    {
        public int EventID;
        public int UserID;
    }
}
