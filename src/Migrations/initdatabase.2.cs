using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace CreditLife.Migrations
{
	public partial class initdatabase : Migration
	{
	}
}
