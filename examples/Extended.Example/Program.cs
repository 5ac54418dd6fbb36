// Builds an accordion of three items, expands each in turn and prints which one is open.
using System;
using System.Linq;
using C1.Silverlight.Extended;

static class Program
{
    static void Main()
    {
        var accordion = new C1Accordion();
        foreach (var name in new[] { "Orders", "Positions", "Reports" })
            accordion.Items.Add(name);

        for (int i = 0; i < accordion.Items.Count; i++)
        {
            // Items were added as plain strings, so each one's C1AccordionItem container comes
            // from the generator, looked up by index.
            var item = (C1AccordionItem)accordion.ItemContainerGenerator.ContainerFromIndex(i);
            item.IsExpanded = true;
            // Reads IsExpanded from every container after this step; the query runs only when
            // string.Join enumerates it below.
            var open = Enumerable.Range(0, accordion.Items.Count)
                .Where(j => ((C1AccordionItem)accordion.ItemContainerGenerator.ContainerFromIndex(j)).IsExpanded)
                .Select(j => accordion.Items[j]);
            Console.WriteLine("Expanded {0}: open = {1}", accordion.Items[i], string.Join(", ", open));
        }
    }
}
