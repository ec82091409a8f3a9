/*
 * Takes an ECS URL, a conference ID, a guest ID and a friendly name from the arguments, validates
 * that guest, then prints the login details and display settings it returned, separated by spaces.
 */
using System;

using com.obrotro.wi.mcmguest.aspnetproxy;

class Example
{
    static void Main(String[] args)
    {
        ECSClient client = new ASPNetECSClientFactory().getECSClient(args[0]);
        client.validateGuest(args[1], args[2], args[3]);
        Console.WriteLine(String.Join(" ", client.getUserName(), client.getPassword(), client.getDomain(), client.getApplicationName(), client.getHRes(), client.getVRes(), client.getColorDepth()));
    }
}
