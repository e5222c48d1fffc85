/*
 * Stand-in for the maker's package Aldavo.Labs.Contexts.SqlServer: the base of the library's
 * contexts, a plain DbContext on the options it is given.
 */
using Microsoft.EntityFrameworkCore;

namespace Aldavo.Labs.Contexts.SqlServer;

public abstract class BaseSqlServerContext : DbContext
{
    protected BaseSqlServerContext(DbContextOptions options) : base(options)
    {
    }
}
