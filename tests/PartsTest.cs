/*
 * Tests scene scripts one at a time in a scene the test builds itself, not in a lab level.
 * EmptyScene swaps Engine.BuildLevel for a no-op before starting. Morphing builds an object whose
 * one-vertex mesh and morph states make the blended result readable through Vertex. Each test
 * steps Engine.Frame, moves objects or calls static script methods, and then reads renderer,
 * collider, colour or Engine.Drawn results.
 */
using UnityEngine;
using Xunit;

public class PartsTest
{
    /// <summary>An empty scene, for the parts that the test places itself.</summary>
    internal static void EmptyScene()
    {
        // BuildLevel is replaced before Start, so the level starts with nothing placed by a level
        // builder.
        Engine.BuildLevel = level => { };
        Engine.Start("parts");
    }

    /// <summary>
    /// A single vertex is enough: its y value stands for the whole mesh state, and Vertex reads it
    /// back.
    /// </summary>
    private static Mesh Mesh(float y) { return new Mesh { vertices = new[] { new Vector3(0, y, 0) } }; }

    private static GameObject Morphing(string name, float own, params float[] states)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<MeshFilter>().mesh = Mesh(own);
        gameObject.AddComponent<MeshMorpher>().states = System.Array.ConvertAll(states, Mesh);
        return gameObject;
    }

    private static float Vertex(GameObject gameObject) { return gameObject.GetComponent<MeshFilter>().mesh.vertices[0].y; }

    [Fact]
    public void MeshMorpherBlendsBetweenItsStatesAndKeepsItsOwnMeshWithoutStates()
    {
        EmptyScene();
        // The states 0, 1 and 3 are spread over the range 0 to 1, so 0.5 lands on the middle
        // state, 1. The value 0.7 lies 40% of the way from 0.5 to 1, which gives 1 + 0.4 × 2 =
        // 1.8. The object's own value of -1 is replaced once a state is set.
        GameObject three = Morphing("three", -1, 0, 1, 3);
        GameObject none = Morphing("none", 5);
        Engine.Frame();
        MeshMorpher morpher = three.GetComponent<MeshMorpher>();
        morpher.SetMeshState(0);
        Assert.Equal(0, Vertex(three));
        morpher.SetMeshState(0.5f);
        Assert.Equal(1, Vertex(three));
        morpher.SetMeshState(0.7f);
        Assert.Equal(1.8f, Vertex(three), 5);
        morpher.SetMeshState(1);
        Assert.Equal(3, Vertex(three));
        // With no states, SetMeshState leaves the object's own value of 5 in place.
        none.GetComponent<MeshMorpher>().SetMeshState(0.5f);
        Assert.Equal(5, Vertex(none));
    }

    [Fact]
    public void TheShakeMovesTheFlaskOnlyWhileSwitchedOn()
    {
        EmptyScene();
        GameObject flask = Morphing("flask", -1, 0, 1);
        flask.AddComponent<RENREVIK_Shake>();
        Engine.Frame();
        Engine.Frame();
        // Two frames with Switch off leave the flask at its own value of -1.
        Assert.Equal(-1, Vertex(flask));
        RENREVIK_Shake.Switch = true;
        Engine.Frame();
        float shaken = Vertex(flask);
        // With Switch on, a frame sets the blend to |sin(20 × Time.time)|. With states 0 and 1,
        // the vertex then equals that factor.
        Assert.Equal(Mathf.Abs(Mathf.Sin(Time.time * 20)), shaken, 5);
        // Switch is static, so it is turned off here both for this check and for later tests. The
        // last shaken value stays put.
        RENREVIK_Shake.Switch = false;
        Engine.Frame();
        Assert.Equal(shaken, Vertex(flask));
    }

    [Fact]
    public void ADropShowsInItsBandAndIsDestroyedOnTheContainerWhichTurnsRedWhenCapsule7IsLow()
    {
        EmptyScene();
        GameObject drop = GameObject.Find("drop");
        drop.AddComponent<RENREVIK_shuidi>();
        GameObject capsule = GameObject.Find("Capsule7"), container = GameObject.Find("______036");
        capsule.transform.position = new Vector3(0, 6, 0);
        drop.renderer.enabled = false;
        // With the capsule at height 6, the drop stays hidden at heights 7 and 5 and shows only at
        // 6.
        foreach (float above in new[] { 7f, 5f })
        {
            drop.transform.position = new Vector3(0, above, 0);
            Engine.Frame();
            Assert.False(drop.renderer.enabled);
        }
        drop.transform.position = new Vector3(0, 6, 0);
        Engine.Frame();
        Assert.True(drop.renderer.enabled);
        Assert.Equal(Color.white, container.renderer.material.color);
        // Lowering the capsule to 5.2 turns the container red, (234,17,17)/255.
        capsule.transform.position = new Vector3(0, 5.2f, 0);
        Engine.Frame();
        Assert.Equal(new Color(234f / 255, 17f / 255, 17f / 255), container.renderer.material.color);
        // Touching the capsule keeps the drop, while touching the container destroys it, so Find
        // then returns a different object.
        Engine.Collide(drop, capsule);
        Assert.Same(drop, GameObject.Find("drop"));
        Engine.Collide(drop, container);
        Assert.NotSame(drop, GameObject.Find("drop"));
    }

    [Fact]
    public void TheCursorTextureIsDrawnAtTheMouse()
    {
        EmptyScene();
        new GameObject("Main Camera").AddComponent<RENREVIK_The_Mouse>().mouseTexture = new Texture2D(32, 32) { name = "cursor" };
        Engine.Mouse(300, 200, false);
        Engine.Frame();
        Assert.False(Screen.showCursor);
        // With the mouse at (300,200), the 32 px texture is drawn 135 less in x and 30 less in y,
        // and the system cursor is hidden.
        Assert.Contains("texture (165,170,32,32) cursor", Engine.Drawn);
    }

    [Fact]
    public void EachLabSceneDrawsThePanelWindows1To3()
    {
        foreach (string level in new[] { "Wet_Content", "content", "Calcium", "Phosphorus_Content" })
        {
            new Player(level).Run("wait 0.1");
            Assert.Contains("window 1 (0,691,1024,77) ", Engine.Drawn);
            Assert.Contains("window 2 (50,50,50,50) ", Engine.Drawn);
            Assert.Contains("window 3 (50,50,50,50) ", Engine.Drawn);
        }
    }

    /// <summary>Renderer and collider of each object, 1 for on and 0 for off.</summary>
    private static string State(params GameObject[] objects)
    {
        // Each object gives two digits, renderer then collider, so "10" means shown but not
        // clickable.
        return string.Join(" ", System.Array.ConvertAll(objects, o => (o.renderer.enabled ? "1" : "0") + (o.collider.enabled ? "1" : "0")));
    }

    [Fact]
    public void ModelYNSetsTheChildrenOfANamedObjectPastAGroupWithoutRenderer()
    {
        EmptyScene();
        GameObject tree = GameObject.Find("tree"), branch = GameObject.Find("branch"), leaf = GameObject.Find("leaf"), twig = GameObject.Find("twig");
        branch.transform.parent = tree.transform;
        leaf.transform.parent = branch.transform;
        GameObject group = new GameObject("group");
        GameObject.Find("bud").transform.parent = group.transform;
        group.transform.parent = tree.transform;
        twig.transform.parent = tree.transform;
        // Traced through the four states, tree always stays "11". SetGameObjectCillider(false)
        // clears both flags on the direct children branch and twig only. SetGameObject(true) turns
        // just their renderers back on. SetChildList(false) clears renderers down to leaf.
        // CSetChildList(true) sets both flags on every checked descendant.
        RENREVIK_ModelYN.SetGameObjectCillider(false, "tree");
        Assert.Equal("11 00 11 00", State(tree, branch, leaf, twig));
        RENREVIK_ModelYN.SetGameObject(true, "tree");
        Assert.Equal("11 10 11 10", State(tree, branch, leaf, twig));
        RENREVIK_ModelYN.SetChildList("tree", false);
        Assert.Equal("11 00 01 00", State(tree, branch, leaf, twig));
        RENREVIK_ModelYN.CSetChildList("tree", true);
        Assert.Equal("11 11 11 11", State(tree, branch, leaf, twig));
    }
}
