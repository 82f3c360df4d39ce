/*
 * EF Core context for the helmet module's five tables, which all the app services share. Its
 * SaveChangesAsync stamps audit times on audited entities just before saving.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities.Auditing;
using Zalvotia.Ics.Helmet.Areas;
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Records;

namespace Zalvotia.Ics.Helmet.EntityFrameworkCore
{
    public class HelmetDbContext : DbContext
    {
        public DbSet<HelmetArea> HelmetAreas { get; set; }
        public DbSet<HelmetClientSetting> HelmetClientSettings { get; set; }
        public DbSet<HelmetClient> HelmetClients { get; set; }
        public DbSet<HelmetClientOnlineDay> HelmetClientOnlineDays { get; set; }
        public DbSet<HelmetRecord> HelmetRecords { get; set; }

        public HelmetDbContext(DbContextOptions<HelmetDbContext> options) : base(options)
        {
        }

        public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
        {
            // Only FullAuditedAggregateRoot entries are stamped, which means areas, settings and
            // clients, not records or online days. The synchronous SaveChanges does not pass
            // through here.
            foreach (var entry in ChangeTracker.Entries<FullAuditedAggregateRoot<Guid>>())
            {
                if (entry.State == EntityState.Added)
                {
                    // The stamp uses local server time, not UTC; a deleted entry gets neither
                    // stamp.
                    entry.Entity.CreationTime = DateTime.Now;
                }
                else if (entry.State == EntityState.Modified)
                {
                    entry.Entity.LastModificationTime = DateTime.Now;
                }
            }
            return base.SaveChangesAsync(cancellationToken);
        }
    }
}
