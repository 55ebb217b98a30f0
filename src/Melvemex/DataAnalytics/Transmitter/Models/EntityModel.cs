/*
 * Entity base whose Event exists from construction, so subclass constructors can set its Action
 * directly.
 */
using FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO;

namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public abstract class EntityModel
    {
        internal EcsEvent Event { get; set; } = new EcsEvent();

        public Source Source { get; set; }
    }
}
