// Stand-in for the ECS's colour depths.
namespace Obrotro.CMCM
{
    public enum ColorDepth
    {
        COLOR_16,
        COLOR_256,
        COLOR_HIGH,
        COLOR_TRUE
    }
}
