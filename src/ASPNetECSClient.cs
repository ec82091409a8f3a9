/*
 * Validates a conference guest against a remote service reached through .NET remoting at a fixed
 * URL, then exposes the credentials and connection settings that the call filled in. validateGuest
 * must run first, since every getter reads fields written by reference during that call and
 * otherwise returns null, or -1 for resolution. Any failure reaching the service becomes
 * ECSCommunicationException carrying the URL and message, while a nonzero result becomes
 * ECSDetailsInvalidException.
 */
using System;
using System.Security;

using Obrotro.CMCM;

using com.obrotro.wing.types;
using ColorDepth = com.obrotro.wing.types.ColorDepth;

namespace com.obrotro.wi.mcmguest.aspnetproxy
{
    /// <summary>
    /// aspnet based ECS client. uses the Obrotro.CMCM.ICMCMGuest remoting interface, which must
    /// be loadable by this dll.
    /// </summary>
    class ASPNetECSClient : ECSClient
    {
        private const UInt32 VALIDATION_SUCCESS = 0;
        private const string MSGKEY_ECS_UNKNOWN_ERROR = "ECSUnknownError";

        //results
        private String username;
        private String password;
        private String domain;
        private String applicationName;

        private String ecsURL;

        private ConnectionSettings connSettings;

        public ASPNetECSClient(String url)
        {
            if (url == null)
                throw new System.ArgumentNullException("Cannot have null URL");
            ecsURL = url;
        }



        /// <exception cref="com.obrotro.wi.mcmguest.aspnetproxy.ECSDetailsInvalidException" >On conference/guest details invalid</exception>
        /// <exception cref="com.obrotro.wi.mcmguest.aspnetproxy.ECSCommunicationException">On fault communicating with ECS</exception>
        public void validateGuest(String conferenceID, String guestID, String friendlyName)
        {
            // Starts nonzero so the guest counts as invalid unless the remote call assigns a
            // result.
            UInt32 retVal = 1;

            try
            {
                // Activator.GetObject only builds a remoting proxy for ecsURL; the service is
                // contacted when ValidateGuest is invoked.
                ICMCMGuest ecs = (ICMCMGuest)Activator.GetObject(typeof(ICMCMGuest), ecsURL);

                // The service writes credentials and settings into these fields by reference, so
                // they keep whatever it returned even when retVal marks the details invalid.
                retVal = ecs.ValidateGuest(conferenceID, guestID, friendlyName, ref username, ref password, ref domain, ref applicationName, ref connSettings);
            }
            catch (Exception e)
            {
                // Arguments for the message key, in order: the service URL, then the caught
                // exception's message.
                Object[] args = 
                {
                    ecsURL,
                    e.Message
                };
                throw new ECSCommunicationException(MSGKEY_ECS_UNKNOWN_ERROR, args);
            }

            // Checked outside the try so that this exception is not caught and rewrapped as a
            // communication error.
            if (retVal != VALIDATION_SUCCESS)
                throw new ECSDetailsInvalidException("Details invalid");
        }

        public String getDomain()
        {
            return domain;
        }

        public String getPassword()
        {
            return password;
        }

        public String getUserName()
        {
            return username;
        }

        public String getApplicationName()
        {
            return applicationName;
        }

        public int getHRes()
        {
            // -1 means no connection settings were received.
            if (connSettings != null)
                return (int)connSettings.hRes;
            else
                return -1;
        }

        public int getVRes()
        {
            if (connSettings != null)
                return (int)connSettings.vRes;
            else
                return -1;
        }

        public ColorDepth getColorDepth()
        {
            return convertColorDepth();
        }

        /// <summary>
        /// Maps each of the four remote colour depths to the local value of the same name; an
        /// unrecognised value, or no settings at all, gives null.
        /// </summary>
        private ColorDepth convertColorDepth()
        {
            if (connSettings != null)
            {
                if (connSettings.colorDepth == Obrotro.CMCM.ColorDepth.COLOR_16)
                {
                    return ColorDepth.COLOR_16;
                }
                else if (connSettings.colorDepth == Obrotro.CMCM.ColorDepth.COLOR_256)
                {
                    return ColorDepth.COLOR_256;
                }
                else if (connSettings.colorDepth == Obrotro.CMCM.ColorDepth.COLOR_HIGH)
                {
                    return ColorDepth.COLOR_HIGH;
                }
                else if (connSettings.colorDepth == Obrotro.CMCM.ColorDepth.COLOR_TRUE)
                {
                    return ColorDepth.COLOR_TRUE;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
    }
}
