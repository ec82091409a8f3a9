/*
 * Reports that the ECS refused the guest details, keeping the given message unchanged.
 */
using System;

namespace com.obrotro.wi.mcmguest.aspnetproxy
{
    public class ECSDetailsInvalidException : Exception
    {
        public ECSDetailsInvalidException(String message)
            : base(message)
        {
        }
    }
}
