using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Melvemex.Revit.Utils;

namespace ModelConnections
{
    #region СЕРВИС ПОЛУЧЕНИЯ ИНФОРМАЦИИ ОБ ИНЖЕНЕРНОЙ МОДЕЛИ ИЗ REVIT
    /// <summary>
    /// Сервис получения информации об инжеенрной модели из Revit
    /// </summary>
    public class ConnectedElementsService
    {     
		/// <summary>
        /// Получить все соединенные к элементу коммуникации включая дополненную электрику.
        /// С методом подтягивания сопутствующих систем
        /// </summary>	
        /// <param name="a">Элемент к которому необходимо подключиться</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public ICollection<ElementId> GetConnectedElements(Element a)
        {
            // Fails fast here so that a null element is not passed on to the filter-based overload
            // and its traversal.
            if (a == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261380));
            }

            // The default filter is used when the caller gives no selection rule.
            return GetConnectedElements(a, new DefaultConnectionFilter());
        }

        /// <summary>
        /// Получить все соединенные к элементу коммуникации включая дополненную электрику.
        /// С методом подтягивания сопутствующих систем
        /// </summary>
        /// <param name="a">Элемент к которому необходимо подключиться</param>
        /// <param name="b">Условие отбора элементов</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public ICollection<ElementId> GetConnectedElements(Element a, Func<Element, bool> b)
        {
            if (a == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261380));
            }

            if (b == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261406));
            }

            // The predicate is wrapped so that all overloads share one traversal path. The
            // predicate alone decides acceptance, and the inherited additional elements are still
            // appended.
            ConnectionFilter b1 = new PredicateConnectionFilter(b);

            return GetConnectedElements(a, b1);
        }

        /// <summary>
        /// Получить все соединенные к элементу коммуникации включая дополненную электрику.
        /// С методом подтягивания сопутствующих систем
        /// </summary>
        /// <param name="a">Элемент к которому необходимо подключиться</param>
        /// <param name="b">Фильтр элементов</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public ICollection<ElementId> GetConnectedElements(Element a, ConnectionFilter b)
        {
            if (a == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261380));
            }

            if (b == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261438));
            }

            // A set is used so that each element id appears once, even when several connectors
            // lead to the same element.
            HashSet<ElementId> c = new HashSet<ElementId>();

            // The whole network is walked before the filter is asked for its additional elements.
            GetConnectedElements(a, b, c);

            // Additional elements are merged after the walk. They bypass the filter's acceptance
            // check and any connectivity requirement.
            c.UnionWith(b.GetAdditionalElements());

            return c;
        }

        /// <summary>
        /// Получить все соединенные с эелементами коммуникации включая дополненную электрику
        /// </summary>
        /// <param name="a">Выборка элементов от которых необходимо подключиться</param>
        /// <param name="b">Документ</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public ICollection<ElementId> GetConnectedElements(ICollection<ElementId> a, Document b)
        {
            if (a == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261454));
            }

            if (b == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(181500));
            }

            return GetConnectedElements(a, b, new DefaultConnectionFilter());
        }

        /// <summary>
        /// Получить все соединенные с эелементами коммуникации включая дополненную электрику
        /// </summary>
        /// <param name="a">Выборка элементов от которых необходимо подключиться</param>
        /// <param name="b">Документ</param>
        /// <param name="c">Фильтр элементов</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public ICollection<ElementId> GetConnectedElements(ICollection<ElementId> a, Document b, ConnectionFilter c)
        {
            if (a == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261454));
            }

            if (b == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(181500));
            }

            if (c == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261406));
            }

            // One set is shared across all starting elements. Networks that overlap or are
            // connected to each other therefore produce each id only once.
            HashSet<ElementId> ans = new HashSet<ElementId>();

            foreach (var a1 in a)
            {
                // Ids that do not resolve to an element in this document are skipped silently. An
                // empty or fully unresolvable selection yields only the filter's additional
                // elements.
                var b1 = b.GetElement(a1);

                if (b1 != null)
                {
                    // Each resolved starting element is added to the result without being checked
                    // by the filter.
                    GetConnectedElements(b1, c, ans);
                }
            }

            ans.UnionWith(c.GetAdditionalElements());

            return ans;
        }

        /// <summary>
        /// Получить элементы, непосредственно соединенные с выборкой коммуникаций, включая дополненную электрику
        /// </summary>
        /// <param name="a">Выборка элементов, к которым необходимо подключиться</param>
        /// <param name="b">Документ</param>
        /// <returns></returns>
        public ICollection<ElementId> GetAdjacentElements(ICollection<ElementId> a, Document b)
        {
            if (a == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261454));
            }

            if (b == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(181500));
            }

            return GetAdjacentElements(a, b, new DefaultConnectionFilter());
        }

        /// <summary>
        /// Получить элементы, непосредственно соединенные с выборкой коммуникаций, включая дополненную электрику
        /// </summary>
        /// <param name="a">Выборка элементов, к которым необходимо подключиться</param>
        /// <param name="b">Документ</param>
        /// <param name="c">Условие отбора элементов</param>
        /// <returns></returns>
        public ICollection<ElementId> GetAdjacentElements(ICollection<ElementId> a, Document b, Func<Element, bool> c)
        {
            if (a == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261454));
            }

            if (b == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(181500));
            }

            if (c == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261406));
            }

            ConnectionFilter b1 = new PredicateConnectionFilter(c);

            return GetAdjacentElements(a, b, b1);
        }

        /// <summary>
        /// Получить элементы, непосредственно соединенные с выборкой коммуникаций, включая дополненную электрику
        /// </summary>
        /// <param name="a">Выборка элементов, к которым необходимо подключиться</param>
        /// <param name="b">Документ</param>
        /// <param name="c">Фильтр элементов</param>
        /// <returns></returns>
        public ICollection<ElementId> GetAdjacentElements(ICollection<ElementId> a, Document b, ConnectionFilter c)
        {
            if (a == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261454));
            }

            if (b == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(181500));
            }

            if (c == null)
            {
                throw new ArgumentNullException(ProtectedStrings.Table.Get(261406));
            }

            HashSet<ElementId> ans = new HashSet<ElementId>();

            foreach (var a1 in a)
            {
                Element b1 = b.GetElement(a1);

                if (b1 != null)
                {
                    // Only one connector hop is taken here. Neighbours of neighbours are never
                    // reached.
                    foreach (var b1_1 in GetConnectors(b1))
                    {
                        Element c1 = b1_1.Owner;

                        // Elements from the input selection are never reported as neighbours. The
                        // filter is consulted only for owners not yet collected. The cost of the
                        // Contains check depends on the collection type the caller passes.
                        if (!a.Contains(c1.Id) && !ans.Contains(c1.Id) && c.IsAccepted(c1))
                        {
                            ans.Add(c1.Id);
                        }
                    }
                }
            }

            ans.UnionWith(c.GetAdditionalElements());

            return ans;
        }

        /// <summary>
        /// Получить коннекторы для комуникации
        /// </summary>
        /// <param name="a">Коммуникация, для которой необходимо получить коннекторы</param>
        /// <returns>Коннекторы для комуникации</returns>
        private List<Connector> GetConnectors(Element a)
        {
            // This combines connections from pipe and duct connectors with electrical connections.
            // The result holds the connectors on the other side of each connection, and their
            // owners are the neighbouring elements.
            return ConnectorUtils.GetConnectedConnectors(a, new MepConnectorProvider(), new ElectricalConnectorProvider());
        }

        /// <summary>
        /// Получить все соединенное с элементом коммуникации включая дополненную электрику
        /// </summary>
        /// <param name="a">Элемент, от которого необходимо подключиться</param>
        /// <param name="b">Фильтр элементов</param>
        /// <param name="c">Множество полученных элементов</param>
        private void GetConnectedElements(Element a, ConnectionFilter b, HashSet<ElementId> c)
        {
			// This is a breadth-first walk. An element enters the result when it is dequeued, so
			// the starting element is always included even if the filter would reject it.
			Queue<Element> queue = new Queue<Element>();

            queue.Enqueue(a);

            while (queue.Count > 0)
            {
                Element a1 = queue.Dequeue();

                // An element may be enqueued more than once before it is dequeued. Adding it to
                // the set again leaves the result unchanged.
                c.Add(a1.Id);

                foreach (var c1 in GetConnectors(a1))
                {
                    Element b1 = c1.Owner;

                    // Rejected elements are not enqueued, so the walk never continues through
                    // them. Parts of the network beyond a rejected element are reached only by
                    // another path.
                    if (!c.Contains(b1.Id) && b.IsAccepted(b1))
                    {
                        queue.Enqueue(b1);
                    }
                }
            }
        }
    }
    #endregion

    #region ФИЛЬТР ЭЛЕМЕНТОВ ПО УСЛОВИЮ
    /// <summary>
    /// Фильтр элементов по заданному условию
    /// </summary>
    internal class PredicateConnectionFilter : DefaultConnectionFilter
    {
        private readonly Func<Element, bool> _predicate;

        public PredicateConnectionFilter(Func<Element, bool> a)
        {
            _predicate = a;
        }

        public override bool IsAccepted(Element a)
        {
            return _predicate(a);
        }
    }
    #endregion
}
