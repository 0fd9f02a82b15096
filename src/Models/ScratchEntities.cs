/*
 * Entity Framework context that reads the connection string from the configuration entry
 * ScratchEntities and exposes the AandroidConversions set.
 */
using System.Data.Entity;

namespace SoapUIWebAPI.Models
{
    public class ScratchEntities : DbContext
    {
        public ScratchEntities()
            : base("name=ScratchEntities")
        {
        }

        public virtual DbSet<AandroidConversion> AandroidConversions { get; set; }
    }
}
