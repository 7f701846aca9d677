/*
 * Tests the data context three ways: reading back rows written over one open in-memory SQLite
 * connection, building it from a connection string, and handing it a mapping source.
 */
using System.Data.Common;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;
using SyvaVex.Net.SyvaVex.EntityServices;
using Xunit;

[Table]
public class Item
{
	[Column(IsPrimaryKey = true)] public int Id;
	[Column] public string Name;
}

public class SyvaVexDataContextTests
{
	const string Sql = "Data Source=nowhere";

	static DbConnection Open()
	{
		var connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
		// An in-memory database lasts only while this connection is open, so the reading context
		// must share it to see the table.
		connection.ConnectionString = "Data Source=:memory:";
		connection.Open();
		return connection;
	}

	[Fact]
	public void ReusesTheOpenConnection()
	{
		using (var connection = Open())
		{
			var writer = new SyvaVexDataContext(connection);
			writer.ExecuteCommand("CREATE TABLE Item (Id INTEGER PRIMARY KEY, Name TEXT)");
			writer.GetTable<Item>().InsertOnSubmit(new Item { Id = 2, Name = "b" });
			// Rows go in with keys out of order, so the expected "a", "b" order comes from OrderBy
			// and not from the order of insertion.
			writer.GetTable<Item>().InsertOnSubmit(new Item { Id = 1, Name = "a" });
			writer.SubmitChanges();
			var rows = new SyvaVexDataContext(connection).GetTable<Item>().OrderBy(i => i.Id).ToList();
			Assert.Equal(new[] { "a", "b" }, rows.Select(i => i.Name));
		}
	}

	[Fact]
	public void ConnectionStringGivesSqlConnectionAndSharedMapping()
	{
		var context = new SyvaVexDataContext(Sql);
		Assert.Equal(Sql, Assert.IsType<SqlConnection>(context.Connection).ConnectionString);
		// Two contexts built from equal strings must share one mapping instance.
		Assert.Same(context.Mapping, new SyvaVexDataContext(Sql).Mapping);
	}

	[Fact]
	public void UsesTheSuppliedMappingSource()
	{
		var source = new AttributeMappingSource();
		using (var connection = Open())
		{
			Assert.Same(source, new SyvaVexDataContext(connection, source).Mapping.MappingSource);
		}
		Assert.Same(source, new SyvaVexDataContext(Sql, source).Mapping.MappingSource);
	}
}
