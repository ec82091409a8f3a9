/*
 * Reports a failure to reach the ECS, with a message made of the key, a colon and the comma-joined
 * arguments.
 */
using System;

namespace com.obrotro.wi.mcmguest.aspnetproxy
{
    public class ECSCommunicationException : Exception
    {
        public ECSCommunicationException(String messageKey, Object[] args)
            : base(messageKey + ": " + String.Join(", ", args))
        {
        }
    }
}
