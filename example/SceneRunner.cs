using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the scripts in src/: builds the active scene's objects, fills the
/// scripts' public fields as a scene's inspector would, calls Start() as the engine does, and runs
/// typed commands: "&lt;Component&gt;[#n] &lt;Method&gt; [arg]" clicks, "&lt;Component&gt;[#n]
/// &lt;field&gt; = &lt;text&gt;" types into an input field or picks a dropdown option, and "show"
/// prints the screen as text.
/// </summary>
public class SceneRunner
{
    // Each scene's GameObjects, one for each script, named as the fields that point at them. A
    // "Panel_" object starts hidden; a "Prefab_" object stays out of the scene, as a prefab does.
    private static readonly Dictionary<string, (string name, Type script)[]> Scenes = new Dictionary<string, (string, Type)[]>
    {
        ["App_mainMenu"] = new[] { ("AppManager", typeof(AppManager)) },
        ["Setup"] = new[] { ("AppManager", typeof(AppManager)) },
        ["Kaskadia_game"] = new[]
        {
            ("AppManager", typeof(AppManager)), ("Entry_results", typeof(Entry_results)),
            ("Panel_change_name", typeof(PanelChangeName)), ("Panel_animal_value", typeof(PanelAnimalValue)),
            ("Panel_biom_value", typeof(PanelBiomValue)), ("Panel_cone_value", typeof(PanelConeValue)),
            ("Panel_finnish", typeof(PanelFinnish)), ("Panel_back", typeof(PanelBack)),
        },
        ["PlayedGames"] = new[]
        {
            ("AppManager", typeof(AppManager)), ("GameReviews", typeof(GameReviews)), ("PanelOverview", typeof(PanelOverview)),
            ("Prefab_game_item", typeof(gamePlayed_item)), ("parentPanel", (Type)null),
        },
    };

    private readonly TextWriter output;
    private readonly List<GameObject> roots = new List<GameObject>();
    private readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    private Scene built;
    private bool quit;

    public SceneRunner(TextWriter output)
    {
        this.output = output;
        Application.quitting += () => quit = true;
        SceneManager.LoadScene("App_mainMenu");
        Frame();
    }

    /// <summary>
    /// Runs one command a line until the input ends or the application quits.
    /// </summary>
    public void Run(TextReader input)
    {
        string line;
        while (!quit && (line = input.ReadLine()) != null)
        {
            Execute(line);
        }
    }

    /// <summary>
    /// Runs one command, then one frame. An exception of a script is printed and the program goes
    /// on, as the engine logs it.
    /// </summary>
    public void Execute(string line)
    {
        Safely(() => Command(line));
        Safely(Frame);
    }

    private void Safely(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            output.WriteLine("Error: " + (e.InnerException ?? e).Message);
        }
    }

    private void Command(string line)
    {
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 1 && words[0] == "show")
        {
            Show();
        }
        else if (words.Length == 3 && words[2].StartsWith("="))
        {
            TypeInto(Find(words[0]), words[1], words[2].Substring(1).Trim());
        }
        else if (words.Length >= 2)
        {
            Click(Find(words[0]), words[1], words.Length == 3 ? words[2] : null);
        }
        else if (words.Length == 1)
        {
            throw new ArgumentException("unknown command: " + line);
        }
    }

    /// <summary>
    /// The n-th active script of that type name; the name may end in #n, counted from 1.
    /// </summary>
    public MonoBehaviour Find(string component)
    {
        string[] parts = component.Split('#');
        int n = parts.Length > 1 ? int.Parse(parts[1]) : 1;
        return ActiveObjects().SelectMany(o => o.GetComponents<MonoBehaviour>())
            .Where(s => s.GetType().Name == parts[0]).Skip(n - 1).FirstOrDefault()
            ?? throw new ArgumentException("no active " + component);
    }

    public T Find<T>(int n = 1) where T : MonoBehaviour
    {
        return (T)Find(typeof(T).Name + "#" + n);
    }

    private void Click(MonoBehaviour script, string method, string arg)
    {
        object[] args = arg == null ? new object[0] : new object[] { int.TryParse(arg, out int number) ? number : arg };
        MethodInfo[] methods = script.GetType().GetMethods().Where(m => m.Name == method).ToArray();
        if (methods.Length == 0)
        {
            throw new ArgumentException(script.GetType().Name + " has no method " + method);
        }
        MethodInfo chosen = methods.FirstOrDefault(m => m.GetParameters().Length == args.Length) ?? methods[0];
        // A button's OnClick passes the value set in the scene; with none typed, it is the default.
        object[] values = chosen.GetParameters().Select((p, i) => i < args.Length ? args[i]
            : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
        chosen.Invoke(script, values);
    }

    private void TypeInto(MonoBehaviour script, string field, string text)
    {
        object target = script.GetType().GetField(field)?.GetValue(script);
        if (target is TMP_InputField inputField)
        {
            inputField.text = text;
        }
        else if (target is TMP_Dropdown dropdown && dropdown.options.Any(o => o.text == text))
        {
            dropdown.value = dropdown.options.FindIndex(o => o.text == text);
        }
        else
        {
            throw new ArgumentException(script.GetType().Name + " has no input field or option " + field + " = " + text);
        }
    }

    private void Show()
    {
        output.WriteLine(SceneManager.GetActiveScene().name);
        foreach (GameObject gameObject in ActiveObjects())
        {
            foreach (Component component in gameObject.GetComponents<Component>())
            {
                if (component is TMP_Text label)
                {
                    output.WriteLine(gameObject.name + " = " + label.text);
                }
                else if (component is TMP_InputField inputField)
                {
                    output.WriteLine(gameObject.name + " = " + inputField.text);
                }
            }
        }
    }

    /// <summary>
    /// One frame: builds the scene when another was loaded, then calls Start() once on each
    /// script that has become active, as the engine does.
    /// </summary>
    private void Frame()
    {
        if (SceneManager.GetActiveScene() != built)
        {
            Build();
        }
        List<MonoBehaviour> waiting;
        while ((waiting = ActiveObjects().SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => started.Add(s)).ToList()).Count > 0)
        {
            foreach (MonoBehaviour script in waiting)
            {
                script.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(script, null);
            }
        }
    }

    private void Build()
    {
        built = SceneManager.GetActiveScene();
        roots.Clear();
        started.Clear();
        Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
        foreach ((string name, Type script) in Scenes[built.name])
        {
            GameObject gameObject = new GameObject(name);
            if (script != null)
            {
                gameObject.AddComponent(script);
            }
            objects[name] = gameObject;
            if (!name.StartsWith("Prefab_"))
            {
                roots.Add(gameObject);
            }
        }
        foreach (GameObject gameObject in objects.Values)
        {
            foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
            {
                Fill(script, objects);
            }
            gameObject.SetActive(!gameObject.name.StartsWith("Panel_"));
        }
    }

    /// <summary>
    /// Fills every public field left null, as a scene's inspector would: a GameObject or Transform
    /// field gets the scene's object of that name, a script field the scene's script of that type,
    /// and any other field a child object named after the field with that component; a Button
    /// gets a child TMP_Text for its label.
    /// </summary>
    private void Fill(MonoBehaviour script, Dictionary<string, GameObject> objects)
    {
        foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
        {
            if (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Transform))
            {
                GameObject target = objects[field.Name];
                field.SetValue(script, field.FieldType == typeof(GameObject) ? target : target.transform);
            }
            else if (typeof(MonoBehaviour).IsAssignableFrom(field.FieldType))
            {
                field.SetValue(script, objects.Values.SelectMany(o => o.GetComponents<MonoBehaviour>()).First(field.FieldType.IsInstanceOfType));
            }
            else
            {
                GameObject child = new GameObject(field.Name);
                child.transform.parent = script.transform;
                field.SetValue(script, child.AddComponent(field.FieldType));
                if (field.FieldType == typeof(Button))
                {
                    GameObject label = new GameObject(field.Name);
                    label.transform.parent = child.transform;
                    label.AddComponent(typeof(TMP_Text));
                }
            }
        }
    }

    private IEnumerable<GameObject> ActiveObjects()
    {
        return roots.SelectMany(Tree).Where(o => o.activeInHierarchy);
    }

    private static IEnumerable<GameObject> Tree(GameObject gameObject)
    {
        yield return gameObject;
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            foreach (GameObject child in Tree(gameObject.transform.GetChild(i).gameObject))
            {
                yield return child;
            }
        }
    }
}
