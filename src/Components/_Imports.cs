/*
 * Imports component, JS interop and EF Core namespaces; its method is empty.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Microsoft.EntityFrameworkCore;

namespace CreditLife.Components;

public class _Imports
{
	protected void Execute()
	{
		
	}
}
