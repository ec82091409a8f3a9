/*
 * Declares a factory that builds an ECS client for the ECS at a given URL.
 */
using System;

namespace com.obrotro.wi.mcmguest.aspnetproxy
{
    public interface ECSClientFactory
    {
        ECSClient getECSClient(String url);
    }
}
