/*
 * Tests the client against an in-process remoting server that serves CMCMGuest from a temporary
 * file. The tests cover the factory, a validation for each colour depth, a refused guest and an
 * unreachable server.
 */
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using Obrotro.CMCM;
using Xunit;

using com.obrotro.wi.mcmguest.aspnetproxy;

public class ECSClientTests
{
    private const String URL = "tcp://localhost:47613/CMCMGuest";

    static ECSClientTests()
    {
        String file = Path.GetTempFileName();
        // Writes one line per depth, for example "c COLOR_16 u p d a 640 480 COLOR_16", so each
        // theory case finds its own guest.
        File.WriteAllLines(file, Array.ConvertAll(Enum.GetNames(typeof(ColorDepth)), d => "c " + d + " u p d a 640 480 " + d));
        // URL must name this same port and the object name marshalled on the next line.
        ChannelServices.RegisterChannel(new TcpChannel(47613), false);
        RemotingServices.Marshal(new CMCMGuest(file), "CMCMGuest");
    }

    private static ECSClient getClient(String url)
    {
        return new ASPNetECSClientFactory().getECSClient(url);
    }

    [Fact]
    public void factoryGivesNewClientPerCall()
    {
        Assert.NotSame(getClient(URL), getClient(URL));
        Assert.Throws<ArgumentNullException>(() => getClient(null));
    }

    [Theory]
    [InlineData("COLOR_16")]
    [InlineData("COLOR_256")]
    [InlineData("COLOR_HIGH")]
    [InlineData("COLOR_TRUE")]
    public void knownGuestGetsLoginAndSettings(String depth)
    {
        ECSClient client = getClient(URL);
        client.validateGuest("c", depth, "Ann");
        // All seven fields are filled; for example, COLOR_HIGH gives "u p d a 640 480 COLOR_HIGH".
        Assert.Equal("u p d a 640 480 " + depth, String.Join(" ", client.getUserName(), client.getPassword(), client.getDomain(), client.getApplicationName(), client.getHRes(), client.getVRes(), client.getColorDepth()));
    }

    [Fact]
    public void refusedGuestThrowsDetailsInvalid()
    {
        ECSClient client = getClient(URL);
        Assert.Throws<ECSDetailsInvalidException>(() => client.validateGuest("c", "nobody", "Eve"));
        // A refused guest leaves the fields unset: the strings and depth are null and the
        // resolution is -1.
        Assert.Null(client.getUserName());
        Assert.Equal(-1, client.getHRes());
        Assert.Null(client.getColorDepth());
    }

    [Fact]
    public void unreachableECSThrowsCommunicationFault()
    {
        // No listener is expected on port 1, so connecting fails.
        String url = "tcp://localhost:1/CMCMGuest";
        Exception e = Assert.Throws<ECSCommunicationException>(() => getClient(url).validateGuest("c", "COLOR_16", "Ann"));
        // The key is ECSUnknownError, with the URL as the first argument.
        Assert.StartsWith("ECSUnknownError: " + url + ", ", e.Message);
    }
}
