/*
 * Declares a client that validates one guest with the ECS and then exposes the login and display
 * settings that validation returned.
 */
using System;

using com.obrotro.wing.types;

namespace com.obrotro.wi.mcmguest.aspnetproxy
{
    public interface ECSClient
    {
        void validateGuest(String conferenceID, String guestID, String friendlyName);
        String getDomain();
        String getPassword();
        String getUserName();
        String getApplicationName();
        int getHRes();
        int getVRes();
        ColorDepth getColorDepth();
    }
}
