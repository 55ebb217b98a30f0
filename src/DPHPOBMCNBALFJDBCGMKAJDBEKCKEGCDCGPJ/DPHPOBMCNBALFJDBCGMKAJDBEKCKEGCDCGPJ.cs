/*
 * Declares logging repository configurator interfaces, each offering Configure either from an
 * XmlElement or from one or many appender objects, plus EventHandler-shaped delegates for
 * shutdown, configuration reset and configuration change.
 */
namespace DPHPOBMCNBALFJDBCGMKAJDBEKCKEGCDCGPJ;

using System;
using System.Xml;
using JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC;

public interface IAppenderConfigurator
{
    void Configure(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH element);

    void Configure(params AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] appenders);
}

/// <summary>
/// All six delegates share the (object, EventArgs) signature but are distinct types, so an instance
/// of one cannot be assigned to another; it must be built again from the same target method.
/// </summary>
public delegate void LoggerRepositoryShutdownEventHandler(object sender, EventArgs e);

public delegate void LoggerRepositoryConfigurationResetEventHandler(object sender, EventArgs e);

public interface IXmlElementConfigurator
{
    void Configure(XmlElement element);
}

public delegate void LoggerRepositoryConfigurationChangedEventHandler(object sender, EventArgs e);

public delegate void RepositoryShutdownEventHandler(object sender, EventArgs e);

public delegate void RepositoryConfigurationResetEventHandler(object sender, EventArgs e);

public interface IBasicRepositoryConfigurator
{
    void Configure(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK element);

    void Configure(params KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] appenders);
}

public interface IXmlRepositoryConfigurator
{
    void Configure(XmlElement element);
}

public delegate void RepositoryConfigurationChangedEventHandler(object sender, EventArgs e);
