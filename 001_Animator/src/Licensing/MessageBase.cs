namespace Licensing
{
    /// <summary>
    /// Base of the messages built from segments; records whether the message is outgoing.
    /// </summary>
    internal class MessageBase
    {
        private readonly bool isOutgoing;

        internal MessageBase(bool isOutgoing)
        {
            this.isOutgoing = isOutgoing;
        }

        internal bool IsOutgoing
        {
            get { return isOutgoing; }
        }
    }
}
