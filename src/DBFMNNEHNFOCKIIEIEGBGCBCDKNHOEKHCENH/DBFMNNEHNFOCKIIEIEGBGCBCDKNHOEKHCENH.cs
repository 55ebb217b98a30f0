/*
 * Declares two parallel plugin contracts, each with a Name, an Attach that receives a host object
 * and a parameterless Detach, and for each contract a factory whose CreatePlugin returns a plugin.
 */
namespace DBFMNNEHNFOCKIIEIEGBGCBCDKNHOEKHCENH;

using DPHPOBMCNBALFJDBCGMKAJDBEKCKEGCDCGPJ;

public interface IRevitServerPlugin
{
    string Name { get; }

    void Attach(KFHHACCMMHKJPOBOILOPNMMIBBLPCFLPHMJC appRevitServer);

    void Detach();
}

public interface IModelessPlugin
{
    string Name { get; }

    void Attach(IBECKFBDDEFDEELEIJHCEDBGNEHBEHMGKGPK modelessHook);

    void Detach();
}

public interface IRevitServerPluginFactory
{
    IRevitServerPlugin CreatePlugin();
}

public interface IModelessPluginFactory
{
    IModelessPlugin CreatePlugin();
}
