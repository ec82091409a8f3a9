/*
 * Creates a new ASPNetECSClient for the given URL on every request.
 */
using System;

namespace com.obrotro.wi.mcmguest.aspnetproxy
{
    public class ASPNetECSClientFactory : ECSClientFactory
    {
        public ECSClient getECSClient(String url)
        {
            return new ASPNetECSClient(url);
        }
    }
}
