/*
 * Wraps a LINQ to SQL DataContext whose constructors all forward to the base, taking a connection
 * string or IDbConnection plus a mapping source; warning 1591 (missing XML docs) is silenced here
 * and restored at the end.
 */
#pragma warning disable 1591

namespace SyvaVex.Net.SyvaVex.EntityServices
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public class SyvaVexDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One attribute-based mapping source, shared by every context built with the one-argument
		/// constructors.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new System.Data.Linq.Mapping.AttributeMappingSource();
		
    public SyvaVexDataContext(string connection) : 
        base(connection, mappingSource)
    {
    }
    
    public SyvaVexDataContext(System.Data.IDbConnection connection) : 
            base(connection, mappingSource)
        {
        }
    
    /// <summary>
    /// Here the caller's mapping source replaces the shared static one.
    /// </summary>
    public SyvaVexDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
            base(connection, mappingSource)
        {
        }
    
    public SyvaVexDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
            base(connection, mappingSource)
        {
        }
    }
}
#pragma warning restore 1591
