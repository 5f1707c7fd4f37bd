// Text stand-in for the renderer, which is the caller's and not part of the library: Draw prints
// one line for the part instead of drawing it.
using System;
using Model;

class PrintedPart : cxObjectPart
{
    public PrintedPart(Model.Object obj)
    {
        getPart(obj, this);
    }

    public override void Draw()
    {
        cxPoint3D origin = getGlobal(new cxPoint3D());
        cxPoint3D turn = getGlobalRot();
        Console.WriteLine($"{Parent.name} / {name} ({classname}): origin ({origin.X:0.##}, {origin.Y:0.##}, {origin.Z:0.##}), " +
            $"rotation ({turn.X:0.##}, {turn.Y:0.##}, {turn.Z:0.##}), {DrillData.Count} drills, {material.BaseName} {material.ColorName}");
    }
}
