// Test helper: starts the game as the start does, in a temporary save folder, and drives it
// through the engine stand-in's host steps.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base for game tests. xUnit builds a new instance for each test and calls Dispose after it, so
/// every test gets its own save folder and a reset host. Tests run one at a time because EngineHost
/// state is static and shared.
/// </summary>
public abstract class Partida : IDisposable
{
    protected readonly string carpeta = Path.Combine(Path.GetTempPath(), "lemur-" + Guid.NewGuid());

    protected Partida()
    {
        // Fixes the culture so number formatting and parsing use '.' on any machine; tests write
        // texts like "60.9" and read saved values like 42.5.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Directory.CreateDirectory(carpeta);
        // Default width; tests that need another width set it before calling Iniciar.
        EngineHost.ScreenWidth = 1080;
    }

    public void Dispose()
    {
        // The host is reset before the folder goes, so no static state reaches the next test.
        EngineHost.Reset();
        Directory.Delete(carpeta, true);
    }

    protected string Guardado => Path.Combine(carpeta, "lem.ur");
    protected static LemurData Datos => GameObject.Find("ControladorDeDatos").GetComponent<LemurData>();
    protected static GameObject Player => GameObject.Find("Player");
    protected static Animator Animador => Player.GetComponent<Animator>();

    /// <summary>
    /// With progreso, the data are changed after start-up, then Inicio is reloaded and stepped
    /// once, so the start scene is built against the changed data.
    /// </summary>
    protected void Iniciar(Action<LemurData> progreso = null)
    {
        Escenas.Iniciar(carpeta);
        if (progreso != null)
        {
            progreso(Datos);
            EngineHost.LoadScene("Inicio");
            EngineHost.Step();
        }
    }

    protected static void Click(string nombre)
    {
        EngineHost.Click(GameObject.Find(nombre));
        EngineHost.Step();
    }

    protected static void Tap(int veces = 1)
    {
        for (int i = 0; i < veces; i++)
        {
            // The Jump button and mouse button 0 go down in the same step, so one tap reaches code
            // that reads either input.
            EngineHost.PressButton("Jump");
            EngineHost.PressMouseButton(0);
            EngineHost.Step();
        }
    }

    protected static void Escape()
    {
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step();
    }

    protected static void Ir(params string[] botones)
    {
        foreach (string boton in botones)
        {
            Click(boton);
        }
    }

    protected static void HastaQue(Func<bool> condicion)
    {
        // Gives up after 2000 steps; the final assert then fails the test instead of looping
        // forever.
        for (int i = 0; i < 2000 && !condicion(); i++)
        {
            EngineHost.Step();
        }
        Assert.True(condicion());
    }

    protected static string Texto(string nombre)
    {
        GameObject objeto = GameObject.Find(nombre);
        return objeto.GetComponent<Text>()?.text ?? objeto.GetComponent<TextMeshProUGUI>().text;
    }

    protected static bool Activo(string nombre) => GameObject.Find(nombre) != null;
    protected static bool Pulsable(string nombre) => GameObject.Find(nombre).GetComponent<Button>().interactable;
    protected static int Sonidos(string nombre) => EngineHost.Played.FindAll(s => s.gameObject.name == nombre).Count;

    protected static void Pasar(LemurData datos, int mundo, int nivel, int estrellas, float tiempo)
    {
        // Field names are built from the numbers: Pasar(d, 1, 2, 1, 83.6f) sets n1_2Passed,
        // n1_2Stars and n1_2BestTime. GetField gives null for a name that does not exist.
        string prefijo = "n" + mundo + "_" + nivel;
        typeof(LemurData).GetField(prefijo + "Passed").SetValue(datos, true);
        typeof(LemurData).GetField(prefijo + "Stars").SetValue(datos, estrellas);
        typeof(LemurData).GetField(prefijo + "BestTime").SetValue(datos, tiempo);
    }

    // Enters Nivel1_1 through the menus and its story, as a first-time player
    protected void JugarNivel1_1()
    {
        Iniciar();
        Ir("BotonJugar", "Button 1", "B1_1");
        // Ten taps pass the world's story, and the tenth loads the level.
        Tap(10);
        Assert.Equal("Nivel1_1", EngineHost.SceneName);
        EngineHost.Step();
        // One more step, then the played list is cleared, so sound counts cover only what happens
        // once the level runs.
        EngineHost.Played.Clear();
    }
}
