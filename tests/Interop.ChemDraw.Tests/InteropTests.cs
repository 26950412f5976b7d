/*
 * Checks the imported COM classes of the interop assembly by reflection. For each class, the
 * coclass interface named by dropping the Class suffix must be implemented by it, must point back
 * to it through CoClassAttribute, and must share its GUID with its most derived interface. A
 * second test uses interface maps to pair each class method with the interface method it
 * implements and compares their DispIds.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Interop.ChemDraw;
using Xunit;

public class InteropTests
{
    /// <summary>
    /// Only imported classes, taken from the assembly that holds TableClass; both tests walk this
    /// array, and the first pins its length at 29.
    /// </summary>
    static readonly Type[] Classes = typeof(TableClass).Assembly.GetTypes().Where(t => t.IsClass && t.IsImport).ToArray();

    static int? DispIdOf(MethodInfo m) => m.GetCustomAttribute<DispIdAttribute>()?.Value;

    [Fact]
    public void Every_class_resolves_its_interfaces_and_its_coclass_interface_points_back()
    {
        Assert.Equal(29, Classes.Length);
        foreach (var c in Classes)
        {
            // The coclass interface is the class name less its last five characters, so TableClass
            // gives Table; the true argument makes a missing type throw instead of returning null.
            var coclass = c.Assembly.GetType(c.FullName.Substring(0, c.FullName.Length - "Class".Length), true);
            Assert.Contains(coclass, c.GetInterfaces());
            Assert.Same(c, coclass.GetCustomAttribute<CoClassAttribute>().CoClass);
            var ifs = coclass.GetInterfaces().Where(i => i.Assembly == c.Assembly).ToArray();
            // The main interface is the one that no other listed interface derives from; Single
            // fails the test if inheritance leaves none or several.
            var main = ifs.Single(i => !ifs.Any(j => j != i && i.IsAssignableFrom(j)));
            Assert.Equal(main.GUID, coclass.GUID);
            foreach (var i in c.GetInterfaces())
                Assert.True(i.IsImport || i == typeof(System.Collections.IEnumerable), c.Name + " lists " + i.Name);
        }
    }

    [Fact]
    public void Each_class_member_carries_the_DispId_of_the_interface_member_it_implements()
    {
        int compared = 0;
        foreach (var c in Classes)
            foreach (var i in c.GetInterfaces().Where(i => i.Assembly == c.Assembly))
            {
                // The map pairs InterfaceMethods[k] with the class method TargetMethods[k] that
                // implements it, so the two DispIds line up by index.
                var map = c.GetInterfaceMap(i);
                for (int k = 0; k < map.InterfaceMethods.Length; k++)
                {
                    var want = DispIdOf(map.InterfaceMethods[k]);
                    Assert.True(want.HasValue, i.Name + "." + map.InterfaceMethods[k].Name + " has no DispId");
                    var got = DispIdOf(map.TargetMethods[k]);
                    if (got == null) continue; // explicit implementations, and ReactionScheme/ReactionStep/SGComponent, carry none
                    Assert.True(want == got, $"{c.Name}.{map.TargetMethods[k].Name}: {got} on the class, {want} on {i.Name}");
                    compared++;
                }
            }
        // Keeps the test from passing with nothing checked if every target method lacks a DispId.
        Assert.NotEqual(0, compared);
    }
}
