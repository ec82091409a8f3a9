// Stand-in for the ECS: serves ICMCMGuest from a file of guests, a guest a line:
// conferenceID guestID username password domain applicationName hRes vRes colorDepth
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

namespace Obrotro.CMCM
{
    public class CMCMGuest : MarshalByRefObject, ICMCMGuest
    {
        private String[] guests;

        public CMCMGuest(String guestsFile)
        {
            guests = File.ReadAllLines(guestsFile);
        }

        public static void Main(String[] args)
        {
            ChannelServices.RegisterChannel(new TcpChannel(int.Parse(args[0])), false);
            RemotingServices.Marshal(new CMCMGuest(args[1]), "CMCMGuest");
            Thread.Sleep(Timeout.Infinite);
        }

        public override Object InitializeLifetimeService()
        {
            return null;
        }

        public UInt32 ValidateGuest(String conferenceID, String guestID, String friendlyName, ref String username, ref String password, ref String domain, ref String applicationName, ref ConnectionSettings connSettings)
        {
            foreach (String line in guests)
            {
                String[] f = line.Split(' ');
                if (f[0] == conferenceID && f[1] == guestID)
                {
                    username = f[2];
                    password = f[3];
                    domain = f[4];
                    applicationName = f[5];
                    connSettings = new ConnectionSettings();
                    connSettings.hRes = UInt32.Parse(f[6]);
                    connSettings.vRes = UInt32.Parse(f[7]);
                    connSettings.colorDepth = (ColorDepth)Enum.Parse(typeof(ColorDepth), f[8]);
                    return 0;
                }
            }
            return 1;
        }
    }
}
