/*
 * Static helpers for finding, filtering and breaking connections between the connectors of Revit
 * MEP elements. Everything starts from GetConnectorManager, which gets the connector set of a
 * family instance or an MEP curve. The set is then read by type (GetConnectors,
 * GetConnectorByType), by filter object or predicate (GetFilteredConnectors), or by position
 * (FindNearestFreeConnector). The connection methods walk each connector's AllRefs to reach the
 * connectors linked to it, and either return them, pair them with their source, or disconnect
 * them. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.Revit.Utils;

namespace MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB
{
    public class MepConnectorUtils
    {
        // 一、获取构件的连接件集
        public static ConnectorManager GetConnectorManager(ElementId elementId, Document document)
        {
            if (elementId == null)
                throw new ArgumentNullException(nameof(elementId));
            if (document == null)
                throw new ArgumentNullException(nameof(document));

            // If the id is not in the document, GetElement returns null, and the overload below
            // then throws ArgumentNullException for "element" rather than for "elementId".
            return GetConnectorManager(document.GetElement(elementId));
        }

        public static ConnectorManager GetConnectorManager(Element element)
        {
            if (element == null)
                throw new ArgumentNullException(nameof(element));

            ConnectorManager manager = null;
            // Only family instances and MEP curves are recognised; any other element returns null,
            // so callers must treat null as "no connectors" and not as an error.
            if (element is FamilyInstance familyInstance)
            {
                // 族实例可能没有 MEPModel
                manager = familyInstance.MEPModel?.ConnectorManager;
            }
            else if (element is MEPCurve mepCurve)
            {
                manager = mepCurve.ConnectorManager;
            }

            return manager;
        }


        // 二、在给定连接件所连着的连接件中查找指定类型的连接件
        public static Connector FindConnectedConnector(Connector connector, ConnectorType type)
        {
            return FindConnectedConnector(connector, type, true);
        }

        // 在给定连接件所连着的连接件中查找非指定类型的连接件
        public static Connector FindConnectedConnectorOfOtherType(Connector connector, ConnectorType type)
        {
            return FindConnectedConnector(connector, type, false);
        }

        #region 三、获取多个构件的连接件
        // 获取构件集中符合类型条件的连接件
        public static List<Connector> GetConnectors(IEnumerable<ElementId> elementIds, Document document, HashSet<ConnectorType> types)
        {
            if (elementIds == null)
                throw new ArgumentNullException(nameof(elementIds));
            if (document == null)
                throw new ArgumentNullException(nameof(document));
            if (types == null)
                throw new ArgumentNullException(nameof(types));

            // An empty types set is not the same as null: it matches nothing and yields an empty
            // list.
            return CollectConnectors(elementIds, document, types);
        }

        // 重载方法：不设定连接件类型，获取全部的连接件
        public static List<Connector> GetConnectors(IEnumerable<ElementId> elementIds, Document document)
        {
            if (elementIds == null)
                throw new ArgumentNullException(nameof(elementIds));
            if (document == null)
                throw new ArgumentNullException(nameof(document));

            return CollectConnectors(elementIds, document, null);
        }

        // 类型集为 null 时不按类型筛选
        private static List<Connector> CollectConnectors(IEnumerable<ElementId> elementIds, Document document, HashSet<ConnectorType> types)
        {
            var result = new List<Connector>();
            // Ids are not de-duplicated, so an id given twice adds its connectors twice. Elements
            // with no connector manager are skipped silently.
            foreach (var id in elementIds)
            {
                var manager = GetConnectorManager(id, document);
                if (manager != null && manager.Connectors != null)
                {
                    foreach (Connector conn in manager.Connectors)
                    {
                        if (conn != null)
                        {
                            // For example, types {End} on a duct with two end connectors and one
                            // curve connector adds only the two end connectors.
                            if (types == null || types.Contains(conn.ConnectorType))
                            {
                                result.Add(conn);
                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion


        // 四、断开连接构件
        // 解除构件各连接件的连接关系，返回被断开的对方连接件
        public static List<Connector> DisconnectAll(Element element)
        {
            var disconnected = new List<Connector>();
            // A null element makes GetConnectorManager throw; an element without a connector
            // manager yields an empty list.
            var cm = GetConnectorManager(element);
            if (cm == null || cm.Connectors == null)
            {
                return disconnected;
            }

            foreach (Connector conn in cm.Connectors)
            {
                // IsConnected is checked first so connectors with nothing attached are skipped
                // without walking their references.
                if (conn != null && conn.AllRefs != null && conn.IsConnected)
                {
                    foreach (Connector con in conn.AllRefs)
                    {
                        // AllRefs can hold references that are not a physical connection to this
                        // connector, so IsConnectedTo limits disconnection to real links. Each
                        // disconnected partner is recorded once per link broken.
                        if (con != null && conn.IsConnectedTo(con))
                        {
                            conn.DisconnectFrom(con);
                            disconnected.Add(con);
                        }
                    }
                }
            }

            return disconnected;
        }


        // 五、给定一组连接件和一个点，返回离该点最近的且在允许误差范围内的未连接连接件
        public static Connector FindNearestFreeConnector(List<Connector> connectors, XYZ point, double tolerance)
        {
            if (connectors == null)
                throw new ArgumentNullException(nameof(connectors));
            if (connectors.Count < 1)
            {
                return null;
            }

            // Starting the running minimum at the tolerance makes it the cut-off: a connector
            // farther away than the tolerance can never be chosen, and null is returned if none is
            // close enough.
            var minDist = tolerance;
            Connector nearest = null;
            foreach (Connector conn in connectors)
            {
                if (!conn.IsConnected)
                {
                    var dist = conn.Origin.DistanceTo(point);
                    // The comparison uses <=, so on a tie the later connector wins. With tolerance
                    // 0.1 and free connectors at distances 0.05, 0.08 and 0.05, the third one is
                    // returned.
                    if (dist <= minDist)
                    {
                        minDist = dist;
                        nearest = conn;
                    }
                }
            }

            return nearest;
        }

        #region 辅助工具：查找某个连接件
        // 对于给定的连接件，在其他构件上查找已连接的、类型符合（或不符合）的连接件
        private static Connector FindConnectedConnector(Connector connector, ConnectorType type, bool matchType)
        {
            if (connector == null)
                throw new ArgumentNullException(nameof(connector));

            Connector found = null;
            foreach (Connector conn in connector.AllRefs)
            {
                // Comparing owner ids skips references back to the same element, so only
                // connectors on other elements are considered.
                if (conn != null && conn.Owner.Id.IntegerValue != connector.Owner.Id.IntegerValue)
                {
                    // With matchType true the type must equal the given one; with false it must
                    // differ. Either way the candidate must be actually connected, and the first
                    // one found in AllRefs order is returned, or null if none.
                    if ((matchType ? conn.ConnectorType == type : conn.ConnectorType != type) && conn.IsConnectedTo(connector))
                    {
                        found = conn;
                        break; // 找到就退出遍历。
                    }
                }
            }

            return found;
        }

        #endregion

        #region 查找 MEPCurve 构件指定类型的连接件
        // 只返回第一个符合类型的连接件
        public static Connector GetConnectorByType(MEPCurve curve, ConnectorType type)
        {
            if (curve == null)
                throw new ArgumentNullException(nameof(curve));

            // This reads ConnectorManager directly, without the null handling used in
            // GetConnectorManager.
            ConnectorSet collection = curve.ConnectorManager.Connectors;
            if (collection == null || collection.Size == 0)
            {
                return null;
            }

            // Returns the first match in the set's enumeration order, so a curve with two
            // connectors of the requested type always gives the same one of them.
            foreach (Connector conn in collection)
            {
                if (conn != null && conn.ConnectorType == type)
                {
                    return conn;
                }
            }

            return null;
        }
        #endregion

        #region （新）获取MEP类构件的连接件列表
        // 使用默认筛选条件的连接件列表
        public static List<Connector> GetFilteredConnectors(Element element)
        {
            DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.NullGuard.NotNull(element, nameof(element));
            return GetFilteredConnectors(element, (IConnectorFilter)new AllConnectorFilter());
        }

        // 按给定筛选条件的连接件列表，条件为空时使用默认条件
        public static List<Connector> GetFilteredConnectors(Element element, IConnectorFilter filter)
        {
            DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.NullGuard.NotNull(element, nameof(element));
            var count = new List<Connector>();
            // A null filter is replaced by a new AllConnectorFilter, so callers may pass null.
            IConnectorFilter select = filter ?? new AllConnectorFilter();

            // ConnectorManager为MEP的连接件集合
            var mep_cm = GetConnectorManager(element);
            // A new list is returned on every path, so the result is never null, only possibly
            // empty.
            if (mep_cm == null)
            {
                return count; // 无连接件
            }

            var mep_cnc = mep_cm.Connectors;
            if (mep_cnc == null || mep_cnc.Size == 0)
            {
                return count; // 无连接件
            }

            foreach (Connector conn in mep_cnc)
            {
                if (conn != null && select.IsMatch(conn))
                    count.Add(conn);
            }

            return count;
        }


        // MEP类构件的符合条件的连接件列表（委托函数版）
        public static List<Connector> GetFilteredConnectors(Element element, Func<Connector, bool> predicate)
        {
            DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.NullGuard.NotNull(element, nameof(element));
            DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.NullGuard.NotNull(predicate, nameof(predicate));
            // 委托包装为筛选条件
            IConnectorFilter c = new DelegateConnectorFilter(predicate);
            return GetFilteredConnectors(element, c);
        }
        #endregion

        #region 六、获取连接构件的连接件
        // 1. 获取与当前构件各连接件相连的、符合条件的其他连接件
        public static List<Connector> GetConnectedConnectors(Element element, IConnectorFilter filter, IConnectionFilter match)
        {
            // 允许传入空值
            IConnectorFilter dirty = filter ?? new AllConnectorFilter();
            // Both filters fall back to new AllConnectorFilter and AllConnectionFilter instances
            // when null is passed.
            IConnectionFilter select = match ?? new AllConnectionFilter();

            // First the element's own connectors are chosen by the connector filter; then each
            // one's references are tested against the connection filter.
            var ret1 = GetFilteredConnectors(element, dirty);
            var ret2 = new List<Connector>();
            foreach (Connector conn in ret1)
            {
                if (conn.AllRefs != null)
                {
                    foreach (Connector cor in conn.AllRefs)
                    {
                        // IsMatch gets the candidate first and the element's own connector second;
                        // any rule about owner or connection state must come from the connection
                        // filter, as nothing else here checks it.
                        if (cor != null && select.IsMatch(cor, conn))
                        {
                            // Results are not de-duplicated: a connector reached from two of the
                            // element's connectors is added twice.
                            ret2.Add(cor);
                        }
                    }
                }
            }

            return ret2;
        }

        // 2. 连接对列表：每个Tuple为（本构件连接件, 相连连接件）
        public static List<Tuple<Connector, Connector>> GetConnectionPairs(Element element, IConnectorFilter filter, IConnectionFilter match)
        {
            // 允许传入空值
            IConnectorFilter dirty = filter ?? new AllConnectorFilter();
            IConnectionFilter select = match ?? new AllConnectionFilter();

            var ret1 = GetFilteredConnectors(element, dirty);
            var ret2 = new List<Tuple<Connector, Connector>>();
            foreach (Connector conn in ret1)
            {
                if (conn.AllRefs != null)
                {
                    foreach (Connector cor in conn.AllRefs)
                    {
                        if (cor != null && select.IsMatch(cor, conn))
                        {
                            // Item1 is always the element's own connector and Item2 the referenced
                            // connector, so callers can tell which side of each link belongs to
                            // the element.
                            ret2.Add(new Tuple<Connector, Connector>(conn, cor));
                        }
                    }
                }
            }

            return ret2;
        }


        // 单个连接件版：获取与当前连接件相连的、符合条件的连接件
        public static List<Connector> GetConnectedConnectors(Connector connector, IConnectionFilter match)
        {
            IConnectionFilter select = match ?? new AllConnectionFilter();

            var connChildren = new List<Connector>();
            // Uses the same connection filter argument order as the element version: candidate
            // first, then the given connector.
            foreach (Connector c in connector.AllRefs)
            {
                if (c != null && select.IsMatch(c, connector))
                {
                    connChildren.Add(c);
                }
            }

            return connChildren;
        }
        #endregion

        #region 其他判定
        // 按连接件Id查找构件的连接件（使用默认筛选条件）
        public static Connector GetConnectorById(Element element, int connectorId)
        {
            // Compares the connector Id with the given integer and returns the first match in
            // enumeration order, or null when no connector has that id.
            return GetFilteredConnectors(element, (IConnectorFilter)new AllConnectorFilter()).FirstOrDefault(conn => conn.Id == connectorId);
        }

        // 两个连接件是否属于同一构件
        public static bool HaveSameOwner(Connector connectorA, Connector connectorB)
        {
            // A connector without an owner is treated as not sharing one, even if both owners are
            // null.
            if (connectorA.Owner == null || connectorB.Owner == null)
            {
                return false;
            }

            return connectorA.Owner.Id == connectorB.Owner.Id;
        }
        #endregion
    }
}
