// Stand-in for the ECS's remoting interface.
using System;

namespace Obrotro.CMCM
{
    public interface ICMCMGuest
    {
        UInt32 ValidateGuest(String conferenceID, String guestID, String friendlyName, ref String username, ref String password, ref String domain, ref String applicationName, ref ConnectionSettings connSettings);
    }
}
