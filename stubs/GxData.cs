// Stands in for the GeneXus .NET runtime (GxClasses): data stores, and cursors run on PostgreSQL through Npgsql.
using System;
using System.Configuration;
using System.Data.Common;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.PostgreSql;
using Npgsql;

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		string Id { get; }
		string ConnectionString { get; }
		DbConnection Connection { get; }
		void CloseConnection();
	}
}

namespace GeneXus.Data.PostgreSql
{
	public static class GxPostgreSql
	{
		public static DbConnection Open(string connectionString)
		{
			NpgsqlConnection connection = new NpgsqlConnection(connectionString);
			connection.Open();
			return connection;
		}
	}
}

namespace GeneXus.Data.ADO
{
	public class GxDataStore : IGxDataStore
	{
		DbConnection connection;

		public GxDataStore(string id, string connectionString)
		{
			Id = id;
			ConnectionString = connectionString;
		}

		public string Id { get; }
		public string ConnectionString { get; }
		// Opened on first use.
		public DbConnection Connection { get { return connection ?? (connection = GxPostgreSql.Open(ConnectionString)); } }

		public void CloseConnection()
		{
			connection?.Dispose();
			connection = null;
		}
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		// Each connection string of the program's config file is a data store of that name.
		public static void LoadDataStores(IGxContext context)
		{
			foreach (ConnectionStringSettings cs in ConfigurationManager.ConnectionStrings)
				context.AddDataStore(new GxDataStore(cs.Name, cs.ConnectionString));
		}
	}

	public class ParDef
	{
		public ParDef(string name) { Name = name; }
		public readonly string Name;
		// A nullable parameter's value comes after its null flag.
		public bool Nullable;
	}

	public interface IFieldGetter
	{
		string getVarchar(int id);
		long getLong(int id);
		short getShort(int id);
		DateTime getGXDate(int id);
		bool wasNull(int id);
	}

	// A cursor's parameters and, while it is open, its rows; fields are numbered from 1, NULL reads as the empty value.
	public class ForEachCursor : IFieldGetter
	{
		public ForEachCursor(ParDef[] parms) { Parms = parms; }
		public readonly ParDef[] Parms;
		internal DbDataReader reader;

		T get<T>(int id) { return reader.IsDBNull(id - 1) ? default(T) : (T)reader.GetValue(id - 1); }
		public string getVarchar(int id) { return get<string>(id) ?? ""; }
		public long getLong(int id) { return get<long>(id); }
		public short getShort(int id) { return get<short>(id); }
		public DateTime getGXDate(int id) { return get<DateTime>(id); }
		public bool wasNull(int id) { return reader.IsDBNull(id - 1); }
	}

	public abstract class DataStoreHelperBase
	{
		public virtual string getDataStoreName() { return "Default"; }
		public abstract ForEachCursor[] getCursors();
		// The statement, and a flag for each parameter: 1 where the statement leaves it out.
		public abstract Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints);
		public abstract void getResults(int cursor, IFieldGetter rslt, Object[] buf);

		protected void AddWhere(StringBuilder where, string condition)
		{
			where.Append(where.Length == 0 ? " WHERE " : " and ").Append(condition);
		}
	}

	public interface IDataStoreProvider
	{
		void dynParam(int cursor, Object[] parms);
		void execute(int cursor, Object[] parms);
		int getStatus(int cursor);
		void readNext(int cursor);
		void close(int cursor);
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		readonly IGxContext context;
		readonly DataStoreHelperBase helper;
		readonly Object[][] buffers;
		readonly ForEachCursor[] cursors;
		readonly Object[][] dynConstraints;
		readonly int[] status;

		public DataStoreProvider(IGxContext context, DataStoreHelperBase helper, Object[][] buffers)
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
			dynConstraints = new Object[cursors.Length][];
			status = new int[cursors.Length];
		}

		// parms: the values the statement depends on, then their types.
		public void dynParam(int cursor, Object[] parms) { dynConstraints[cursor] = (Object[])parms[0]; }

		public void execute(int cursor, Object[] parms)
		{
			Object[] statement = helper.getDynamicStatement(cursor, context, dynConstraints[cursor]);
			short[] leftOut = (short[])statement[1];
			DbCommand command = context.GetDataStore(helper.getDataStoreName()).Connection.CreateCommand();
			command.CommandText = (string)statement[0];
			int i = 0, p = 0;
			foreach (ParDef par in cursors[cursor].Parms)
			{
				bool isNull = par.Nullable && (bool)parms[i++];
				Object value = parms[i++];
				if (leftOut[p++] == 0 && !command.Parameters.Contains(par.Name))
				{
					DbParameter parameter = command.CreateParameter();
					parameter.ParameterName = par.Name;
					parameter.Value = isNull ? DBNull.Value : value;
					command.Parameters.Add(parameter);
				}
			}
			cursors[cursor].reader = command.ExecuteReader();
			readNext(cursor);
		}

		// 101: no row left.
		public int getStatus(int cursor) { return status[cursor]; }

		public void readNext(int cursor)
		{
			status[cursor] = cursors[cursor].reader.Read() ? 0 : 101;
			if (status[cursor] == 0)
				helper.getResults(cursor, cursors[cursor], buffers[cursor]);
		}

		public void close(int cursor) { cursors[cursor].reader?.Dispose(); }
	}
}
