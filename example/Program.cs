/*
 * Reads total items and page size from the arguments, logs each property-change notification, and
 * prints every page's position, offset, rows and SQL clause, stepping from page 1 until MorePages
 * turns false.
 */
using System;
using Quadabex.Library;

// Usage: dotnet run --project example -- <total items> <page size>
var model = new PagingModel();
model.PropertyChanged += (sender, e) => Console.WriteLine($"PropertyChanged: {e.PropertyName}");
model.TotalItems = int.Parse(args[0]);
model.PageSize = int.Parse(args[1]);
model.Page = 1;
while (true)
{
    Console.WriteLine($"{model.CurrentPageInformation}: offset {model.Offset}, rows {model.GetPageSize}, {model.GetCurrentPageSqlStatement("Id")}");
    if (!model.MorePages)
    {
        break;
    }

    model.Page++;
}
