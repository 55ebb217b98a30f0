/*
 * Exception types for the error-reporting component, each deriving directly from Exception.
 * ErrataGardenException carries an integer message code and ErrataServerException carries an HTTP
 * status code, each exposed through a read-only property; the others add nothing beyond message
 * and inner exception. The serialization constructors pass only to the base constructor, so they
 * do not assign the code or status field.
 */
using System;
using System.Runtime.Serialization;

namespace Melvemex.ErrataGarden.Exceptions
{
  public class GardenBaseException : Exception
  {
    public GardenBaseException( string message, Exception innerException )
      : base( message, innerException )
    {
    }
  }

  public class BadRequestToErrataServerException : Exception
  {
    public BadRequestToErrataServerException( string message, System.Exception inner )
      : base( message, inner ) { }
  }

  public class ErrataGardenException : Exception
  {
    private readonly int _messageCode;

    /// <summary>
    /// Chains to the three-argument constructor with a null inner exception, which already stores
    /// the code; assigning it again here gives the same value.
    /// </summary>
    public ErrataGardenException( int messageCode, string message ) : this( messageCode, message, null ) => _messageCode = messageCode;

    public ErrataGardenException( int messageCode, string message, System.Exception inner )
      : base( message, inner ) =>
      _messageCode = messageCode;

    protected ErrataGardenException( SerializationInfo info, StreamingContext context )
      : base( info, context )
    {
    }

    public int MessageCode => _messageCode;
  }

  public class ErrataServerException : Exception
  {
    /// <summary>
    /// Set by both public constructors and returned unchanged by HttpStatusCode.
    /// </summary>
    private readonly System.Net.HttpStatusCode _httpStatusCode;

    public ErrataServerException( string message, System.Net.HttpStatusCode httpStatusCode )
      : base( message )
    {
      _httpStatusCode = httpStatusCode;
    }

    public ErrataServerException( string message, System.Net.HttpStatusCode httpStatusCode, System.Exception inner )
      : base( message, inner )
    {
      _httpStatusCode = httpStatusCode;
    }

    protected ErrataServerException( SerializationInfo info, StreamingContext context )
      : base( info, context )
    {
    }

    public System.Net.HttpStatusCode HttpStatusCode => _httpStatusCode;
  }

  public class ErrataReportException : Exception
  {
    public ErrataReportException( string message )
      : base( message )
    {
    }
  }
}
