/*
 * The start: plays the engine's part. It sets up the scenes, loads Inicio and then reads one
 * command a line from standard input, printing the screen after each one.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public static class Program
{
    public static void Main(string[] args)
    {
        // Invariant culture makes ToString("0.00") print a dot and parsing accept one whatever the
        // machine's settings; both the current thread and new threads get it.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The first argument, if given, is the save folder; otherwise the current directory is
        // used.
        Escenas.Iniciar(args.Length > 0 ? args[0] : Directory.GetCurrentDirectory());
        Pantalla();
        string linea;
        // Stops at end of input or once the game quits; the screen is printed again only after a
        // command that ran.
        while (!EngineHost.QuitCalled && (linea = Console.ReadLine()) != null)
        {
            if (Ejecutar(linea.Trim()))
            {
                Pantalla();
            }
        }
        if (EngineHost.QuitCalled)
        {
            Console.WriteLine("(the game quit)");
        }
    }

    static bool Ejecutar(string linea)
    {
        // Splitting at the first space only keeps names with spaces whole: "click Button 3" gives
        // click and "Button 3".
        string[] partes = linea.Split(' ', 2);
        string argumento = partes.Length > 1 ? partes[1].Trim() : "";
        switch (partes[0])
        {
            case "click":
                // Find sees active objects only, so a hidden button gives this error too.
                GameObject boton = GameObject.Find(argumento);
                if (boton == null || boton.GetComponent<Button>() == null)
                {
                    return Error("no active button named '" + argumento + "'");
                }
                EngineHost.Click(boton);
                break;
            case "tap":
                // Both inputs last one frame, since each frame clears input at its end.
                EngineHost.PressButton("Jump");
                EngineHost.PressMouseButton(0);
                break;
            case "crouch":
                EngineHost.PressButton("Crouch");
                break;
            case "stand":
                EngineHost.ReleaseButton("Crouch");
                break;
            case "escape":
                EngineHost.PressKey(KeyCode.Escape);
                break;
            case "wait":
                if (!float.TryParse(argumento, NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos) || segundos < 0)
                {
                    return Error("wait needs a number of seconds");
                }
                // Seconds become frames of StepTime, rounded: wait 1.5 runs 75 frames; wait 0.01
                // gives 0.5, which rounds to even, 0, and only reprints the screen. This case
                // skips the Step below.
                EngineHost.Step((int)Math.Round(segundos / EngineHost.StepTime));
                return true;
            case "width":
                if (!int.TryParse(argumento, out int ancho) || ancho <= 0)
                {
                    return Error("width needs a number of pixels");
                }
                EngineHost.ScreenWidth = ancho;
                break;
            default:
                return Error("unknown command '" + linea + "' (click NAME, tap, crouch, stand, escape, wait SECONDS, width PIXELS)");
        }
        // Every other accepted command runs exactly one frame, so its input is seen once.
        EngineHost.Step();
        return true;
    }

    static bool Error(string mensaje)
    {
        Console.WriteLine("error: " + mensaje);
        return false;
    }

    static void Pantalla()
    {
        Console.WriteLine("== " + EngineHost.SceneName);
        foreach (GameObject objeto in EngineHost.Objects)
        {
            // Each active object prints once, as the first matching kind: Text, then
            // TextMeshProUGUI, then Button.
            Text texto = objeto.GetComponent<Text>();
            TextMeshProUGUI tmp = objeto.GetComponent<TextMeshProUGUI>();
            Button boton = objeto.GetComponent<Button>();
            if (texto != null)
            {
                Console.WriteLine("  text " + objeto.name + ": " + texto.text);
            }
            else if (tmp != null)
            {
                Console.WriteLine("  text " + objeto.name + " (size " + tmp.fontSize + "): " + tmp.text);
            }
            else if (boton != null)
            {
                Console.WriteLine("  button " + objeto.name + (boton.interactable ? "" : " (can't be pressed)"));
            }
        }
        string otros = string.Join(", ", EngineHost.Objects.Where(o => o.GetComponent<Text>() == null && o.GetComponent<TextMeshProUGUI>() == null && o.GetComponent<Button>() == null).Select(o => o.name));
        Console.WriteLine("  objects: " + otros);
        if (EngineHost.Played.Count > 0)
        {
            // Each sound shows its object and its index among that object's AudioSources, so
            // Player[0] is the music source; clearing the list keeps a sound from showing twice.
            Console.WriteLine("  sounds: " + string.Join(", ", EngineHost.Played.Select(s => s.gameObject.name + "[" + Array.IndexOf(s.GetComponents<AudioSource>(), s) + "]")));
            EngineHost.Played.Clear();
        }
        // Player exists only in level scenes, which also build Main Camera, so the camera lookup
        // relies on them coming together.
        GameObject player = GameObject.Find("Player");
        if (player != null)
        {
            Animator animator = player.GetComponent<Animator>();
            Vector3 posicion = player.transform.position;
            Console.WriteLine("  player: x " + posicion.x.ToString("0.00") + ", y " + posicion.y.ToString("0.00")
                + ", IsJumping " + animator.GetBool("IsJumping") + ", IsHurt " + animator.GetBool("IsHurt") + ", IsCrouching " + animator.GetBool("IsCrouching"));
            Console.WriteLine("  camera: x " + GameObject.Find("Main Camera").transform.position.x.ToString("0.00"));
            // Enemies that are inactive or removed are left out.
            string enemigos = string.Join(", ", new[] { "Fossa", "Halcon" }.Select(GameObject.Find).Where(e => e != null).Select(e => e.name + " x " + e.transform.position.x.ToString("0.00")));
            Console.WriteLine("  enemies: " + enemigos);
        }
    }
}
