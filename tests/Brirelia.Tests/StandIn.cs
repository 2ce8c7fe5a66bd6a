using System;
using System.IO;
using brirelia;
using Xunit;

namespace Brirelia.Tests
{
    /// <summary>
    /// The stand-in server (stubs/NativeCore/server.xml, copied beside the tests) and its users, a
    /// logged-in session, and order commands sent through the O2G layer. Each session gets its own
    /// copy of the server's data, so tests don't see each other's orders.
    /// </summary>
    internal static class StandIn
    {
        public static readonly string ServerXml = Path.Combine(AppContext.BaseDirectory, "server.xml");

        /// <summary>One trading session (D1); accounts 1001 and 1002.</summary>
        public const string User = "trader", Password = "trader1", Connection = "Demo";

        /// <summary>
        /// A session of User, connected, with its tables loaded.
        /// </summary>
        public static O2GSession Login()
        {
            O2GSession session = new O2GSession();
            session.useTableManager(O2GTableManagerMode.Yes);
            session.login(User, Password, ServerXml, Connection);
            Assert.Equal(O2GSessionStatusCode.Connected, session.getSessionStatus());
            return session;
        }

        public static O2GTable Table(O2GSession session, O2GTableType type)
        {
            return session.getTableManager().getTable(type);
        }

        /// <summary>The cell of a row by its column ID.</summary>
        public static object Cell(O2GRow row, string columnID)
        {
            for (int i = 0; i < row.Columns.Count; i++)
                if (row.Columns[i].ID == columnID)
                    return row.getCell(i);
            throw new ArgumentException(columnID);
        }

        /// <summary>
        /// Sends an order command: pairs of parameter and value (string or int).
        /// Returns the request (its RequestID), or fails when the value map is not a valid command.
        /// </summary>
        public static O2GRequest Send(O2GSession session, params object[] parametersAndValues)
        {
            O2GRequestFactory factory = session.getRequestFactory();
            O2GRequest request = factory.createOrderRequest(Map(factory, parametersAndValues));
            Assert.True(request != null, factory.getLastError());
            session.sendRequest(request);
            return request;
        }

        /// <summary>
        /// A value map of pairs of parameter and value, each set by the value's type.
        /// </summary>
        public static O2GValueMap Map(O2GRequestFactory factory, params object[] parametersAndValues)
        {
            O2GValueMap map = factory.createValueMap();
            for (int i = 0; i < parametersAndValues.Length; i += 2)
            {
                O2GRequestParamsEnum p = (O2GRequestParamsEnum)parametersAndValues[i];
                object v = parametersAndValues[i + 1];
                if (v is int)
                    map.setInt(p, (int)v);
                else
                    map.setString(p, (string)v);
            }
            return map;
        }
    }
}
