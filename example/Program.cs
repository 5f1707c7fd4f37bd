using System.IO;
using System.Xml.Serialization;
using Model;

// Plays the caller's part: reads the scene file named by the first argument, builds a cxGroup for
// each SingleGroup with its parts linked to it, and draws each group through a cxObject reference.
SceneBOM scene;
using (var file = File.OpenRead(args[0]))
    scene = (SceneBOM)new XmlSerializer(typeof(SceneBOM)).Deserialize(file);

foreach (ComposeGroup compose in scene.ComposeGroup)
{
    foreach (SingleGroup single in compose.SingleGroup)
    {
        var group = new cxGroup(single);
        foreach (Model.Object obj in single.Object)
        {
            var part = new PrintedPart(obj);
            part.Parent = group;
            group.Objects.Add(part);
        }
        cxObject node = group;
        node.Draw();
    }
}
