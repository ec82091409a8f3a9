// Stand-in for the ECS's connection settings.
using System;

namespace Obrotro.CMCM
{
    [Serializable]
    public class ConnectionSettings
    {
        public UInt32 hRes;
        public UInt32 vRes;
        public ColorDepth colorDepth;
    }
}
