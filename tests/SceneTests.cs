/*
 * Reads one sample scene through XmlSerializer, checks every mapped level and the write-back, then
 * builds cxGroup and cxObjectPart nodes from it. Group sizes are parsed during the read, while
 * Transform values stay strings until a node is built, so bad text fails at different times with
 * different exceptions. InCommaCulture checks that node building ignores the current culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A scene read from XML, and the group and part nodes built from it.
    /// </summary>
    public class SceneTests
    {
        /// <summary>
        /// The Cabinet group has a Transform using x, y and z and two parts whose Transforms use
        /// x1, y1 and z1; the Shelf group has neither, and Side repeats DrillData.
        /// </summary>
        internal const string SceneXml = @"<SceneBOM count=""1"" rooms=""2"" OrderCode=""O-7"" CloudID=""C-9"" ManuFactId=""M-1"" ManuFactName=""Works"">
  <ComposeGroup>
    <SingleGroup Name=""Cabinet"" GoodsType=""Wardrobe"" SubType=""Hinged"" NodeID=""G1"" width=""800"" height=""2000"" depth=""600"" CrmClass=""K"" OpenDir=""L"">
      <Transform x=""100"" y=""200"" z=""0"" ax=""0"" ay=""0"" az=""90"" width=""810"" length=""610"" height=""2010"" />
      <Memo>group memo</Memo>
      <VarList Name=""params""><Var Name=""W"" NickName=""Width"" Value=""800"" /></VarList>
      <Object Name=""Side"" cclass=""Panel"" NodeID=""P1"">
        <Transform x1=""10"" y1=""20"" z1=""30"" ax=""0"" ay=""15"" az=""90"" width=""18"" length=""600"" height=""2000"" />
        <Memo>side memo</Memo>
        <DrillData><SpecialDrill X=""1"" Y=""2"" XE=""3"" YE=""4"" Length=""12"" FaceSide=""2"" Z=""5"" /></DrillData>
        <DrillData><SpecialDrill X=""6"" Y=""7"" /><SpecialDrill X=""8"" Y=""9"" /></DrillData>
        <Material BaseName=""Oak"" ColorName=""Natural"" MapDir=""0"" />
        <CncCode />
        <FinishShape><Shape type=""arc"" data=""0,0,5"" /></FinishShape>
      </Object>
      <Object Name=""Top"" cclass=""Panel"" NodeID=""P2"">
        <Transform x1=""0"" y1=""0"" z1=""1982"" ax=""0"" ay=""0"" az=""0"" width=""800"" length=""600"" height=""18"" />
        <DrillData><SpecialDrill X=""0"" Y=""0"" /></DrillData>
        <Material BaseName=""Oak"" ColorName=""White"" />
      </Object>
    </SingleGroup>
    <SingleGroup Name=""Shelf"" NodeID=""G2"" width=""400"" height=""300"" depth=""250"" />
  </ComposeGroup>
  <GoodsList />
  <Camera />
</SceneBOM>";

        internal static SceneBOM Read(string xml)
        {
            // Reading from a StringReader needs no file; a value that cannot be converted surfaces
            // here as the serializer's exception.
            return (SceneBOM)new XmlSerializer(typeof(SceneBOM)).Deserialize(new StringReader(xml));
        }

        /// <summary>Runs build under a culture whose decimal separator is a comma.</summary>
        static T InCommaCulture<T>(Func<T> build)
        {
            // The finally block restores the saved culture even when build throws, so later tests
            // on this thread are unaffected.
            CultureInfo saved = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try { return build(); }
            finally { CultureInfo.CurrentCulture = saved; }
        }

        static string Write(SceneBOM scene)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(SceneBOM)).Serialize(writer, scene);
            return writer.ToString();
        }

        [Fact]
        public void ReadsEveryLevelOfTheSceneAndWritesItBack()
        {
            SceneBOM scene = Read(SceneXml);

            Assert.Equal(new[] { "1", "2", "O-7", "C-9", "M-1", "Works" },
                new[] { scene.count, scene.rooms, scene.OrderCode, scene.CloudID, scene.ManuFactId, scene.ManuFactName });
            // An empty GoodsList element still yields one entry, and an empty Camera element
            // yields a non-null object.
            Assert.Single(scene.GoodsList);
            Assert.NotNull(scene.Camera);
            SingleGroup group = scene.ComposeGroup[0].SingleGroup[0];
            Assert.Equal(2, scene.ComposeGroup[0].SingleGroup.Count);
            Assert.Equal(("Cabinet", "Wardrobe", "Hinged", "G1", "K", "L"),
                (group.Name, group.GoodsType, group.SubType, group.NodeID, group.CrmClass, group.OpenDir));
            // Group sizes arrive as doubles, while the Transform values below are still the
            // strings from the XML.
            Assert.Equal((800.0, 2000.0, 600.0), (group.width, group.height, group.depth));
            Assert.Equal(("100", "90", "610"), (group.Transform.x, group.Transform.az, group.Transform.length));
            Assert.Equal("group memo", group.Memo);
            Assert.Equal(("params", "W", "Width", "800"),
                (group.VarList.Name, group.VarList.Var[0].Name, group.VarList.Var[0].NickName, group.VarList.Var[0].Value));
            Assert.Equal(2, group.Object.Count);
            Model.Object side = group.Object[0];
            Assert.Equal(("Side", "Panel", "P1", "side memo", "10"), (side.Name, side.cclass, side.NodeID, side.Memo, side.Transform.x1));
            Assert.Equal(2, side.DrillData.Count);
            SpecialDrill drill = side.DrillData[0].SpecialDrill[0];
            Assert.Equal(("1", "2", "3", "4", "12", "2", "5"), (drill.X, drill.Y, drill.XE, drill.YE, drill.Length, drill.FaceSide, drill.Z));
            Assert.Equal(("8", "9"), (side.DrillData[1].SpecialDrill[1].X, side.DrillData[1].SpecialDrill[1].Y));
            Assert.Equal(("Oak", "Natural", "0"), (side.Material.BaseName, side.Material.ColorName, side.Material.MapDir));
            Assert.NotNull(side.CncCode);
            Assert.Equal(("arc", "0,0,5"), (side.FinishShape.Shape[0].type, side.FinishShape.Shape[0].data));

            // Writing, reading back and writing again must give identical text, so nothing written
            // is lost on the round trip; SceneXml itself is never compared, because its layout
            // differs from the serializer's.
            string written = Write(scene);
            Assert.Equal(written, Write(Read(written)));
            Assert.Contains(@"<SpecialDrill X=""8"" Y=""9"" />", written);
        }

        [Fact]
        public void NonNumericGroupSizeFailsTheWholeRead()
        {
            // Only the Shelf group has width="400", yet one bad number makes the serializer reject
            // the whole scene.
            string bad = SceneXml.Replace(@"width=""400""", @"width=""wide""");

            Assert.Throws<InvalidOperationException>(() => Read(bad));
        }

        [Fact]
        public void GroupNodeTakesItsPlaceFromTheTransformOrFromItsOwnSize()
        {
            ComposeGroup compose = Read(SceneXml).ComposeGroup[0];

            // The Cabinet takes its position from Transform x and y, is expected to turn az=90
            // into rotation Z of -90, and takes its size from the Transform (810, 610, 2010) over
            // the group's own 800, 2000, 600.
            var cabinet = new cxGroup(compose.SingleGroup[0]);
            Assert.Equal(("Cabinet", "G1", "group memo", "Wardrobe", "Hinged"),
                (cabinet.name, cabinet.NodeID, cabinet.Memo, cabinet.GoodsType, cabinet.SubType));
            Assert.Equal((100.0, 200.0, 0.0), (cabinet.position.X, cabinet.position.Y, cabinet.position.Z));
            Assert.Equal((0.0, 0.0, -90.0), (cabinet.rotation.X, cabinet.rotation.Y, cabinet.rotation.Z));
            Assert.Equal((810.0, 610.0, 2010.0), (cabinet.width, cabinet.length, cabinet.height));
            // Objects starts empty even though the SingleGroup has two parts, so callers must add
            // and parent them.
            Assert.Empty(cabinet.Objects);

            // Without a Transform, position and rotation stay zero and the size comes from the
            // group itself, with depth 250 expected as length.
            var shelf = new cxGroup(compose.SingleGroup[1]);
            Assert.Equal((0.0, 0.0, 0.0), (shelf.position.X, shelf.position.Y, shelf.position.Z));
            Assert.Equal((0.0, 0.0, 0.0), (shelf.rotation.X, shelf.rotation.Y, shelf.rotation.Z));
            Assert.Equal((400.0, 250.0, 300.0), (shelf.width, shelf.length, shelf.height));

            // Under de-DE the comma is the decimal separator, so 100.5 only comes back if the
            // Transform text is parsed without regard to the current culture.
            compose.SingleGroup[0].Transform.x = "100.5";
            Assert.Equal(100.5, InCommaCulture(() => new cxGroup(compose.SingleGroup[0])).position.X);
        }

        [Fact]
        public void PartNodeTakesTransformDrillsAndSharedParts()
        {
            Model.Object side = Read(SceneXml).ComposeGroup[0].SingleGroup[0].Object[0];

            // Unlike the group, the part keeps ay and az as rotation unchanged, giving (0, 15,
            // 90).
            var part = new cxObjectPart(side);
            Assert.Equal(("Side", "Panel", "P1", "side memo"), (part.name, part.classname, part.NodeID, part.Memo));
            Assert.Equal((18.0, 600.0, 2000.0), (part.width, part.length, part.height));
            Assert.Equal((10.0, 20.0, 30.0), (part.position.X, part.position.Y, part.position.Z));
            Assert.Equal((0.0, 15.0, 90.0), (part.rotation.X, part.rotation.Y, part.rotation.Z));
            // Drills from both DrillData elements are merged in document order into one list of
            // three.
            Assert.Equal(new Drill[] { side.DrillData[0].SpecialDrill[0], side.DrillData[1].SpecialDrill[0], side.DrillData[1].SpecialDrill[1] },
                part.DrillData);
            // These are the model's own instances, so a change made through the part also shows in
            // the Model.Object.
            Assert.Same(side.Material, part.material);
            Assert.Same(side.CncCode, part.CncCode);
            Assert.Same(side.FinishShape, part.FinishShape);

            // Filling a default part through getPart is expected to give the same names, position
            // and drills, but rotation Y of -15 where the constructor gave 15.
            var copy = new cxObjectPart();
            copy.getPart(side, copy);
            Assert.Equal(("Side", "Panel", 10.0, 3), (copy.name, copy.classname, copy.position.X, copy.DrillData.Count));
            Assert.Equal((0.0, -15.0, 90.0), (copy.rotation.X, copy.rotation.Y, copy.rotation.Z));
            Assert.Same(side.Material, copy.material);

            side.Transform.x1 = "10.5";
            Assert.Equal(10.5, InCommaCulture(() => new cxObjectPart(side)).position.X);
            // Calling getPart again on the same part overwrites the position it holds.
            Assert.Equal(10.5, InCommaCulture(() => { copy.getPart(side, copy); return copy; }).position.X);
        }

        [Fact]
        public void PartTransformTextThatIsNotANumberThrows()
        {
            Model.Object side = Read(SceneXml).ComposeGroup[0].SingleGroup[0].Object[0];
            // The part Transform stays text through the read, so this fails only when the node is
            // built, as a FormatException rather than the serializer's InvalidOperationException.
            side.Transform.x1 = "ten";

            Assert.Throws<FormatException>(() => new cxObjectPart(side));
        }
    }
}
