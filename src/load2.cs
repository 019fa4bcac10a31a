/*
 * Sends the serial typed on the previous screen to an activation web service and shows the result.
 * Main starts a WWW request with load1.stringToEdit in the query, waits for it and stores the
 * response text in the static original. OnGUI keeps drawing the status lines and, once original
 * holds a known reply, shows the matching message and button. Replies 0 to 3 save autentico as 1
 * in PlayerPrefs and offer scene 2. Replies 4 to 15 and x offer a return to scene 0.
 */
using System;
using System.Collections;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class load2 : MonoBehaviour
{
    public string status;
    public string status2;
    [NonSerialized]
    public static string original;
    public WWW www;
    public GUISkin myskin;

    public virtual void OnGUI()
    {
        GUI.skin = this.myskin;
        GUI.Label(new Rect((float) ((Screen.width / 2) - 500), (float) (Screen.height / 2), 1000f, 25f), this.status);
        GUI.Label(new Rect((float) ((Screen.width / 2) - 500), (float) ((Screen.height / 2) - 40), 1000f, 25f), this.status2);
        if (GUI.Button(new Rect((float) ((Screen.width / 2) - 50), (float) ((Screen.height / 2) + 100), 100f, 25f), "sair | quit"))
        {
            this.status = "aguardando conexão ";
            Application.Quit();
        }
        // original is null until the response arrives, so none of these branches match. Because it
        // is static, a reply from an earlier visit to this scene stays until the new one replaces
        // it.
        if (original == "0")
        {
            this.status = "conexão concluída";
            this.status2 = string.Empty;
            GUI.Label(new Rect((float) ((Screen.width / 2) - 500), (float) ((Screen.height / 2) + 20), 1000f, 25f), "primeira instalação concluída");
            // Runs on every GUI event while this reply is shown, not just once.
            PlayerPrefs.SetString("autentico", "1");
            if (GUI.Button(new Rect((float) ((Screen.width / 2) - 50), (float) ((Screen.height / 2) + 60), 100f, 25f), "entre | enter"))
            {
                Application.LoadLevel(2);
            }
        }
        // Replies 1 and 2 give the same message.
        if ((original == "2") || (original == "1"))
        {
            this.status = "conexão concluída";
            this.status2 = string.Empty;
            GUI.Label(new Rect((float) ((Screen.width / 2) - 500), (float) ((Screen.height / 2) + 20), 1000f, 25f), "segunda instalação concluída");
            PlayerPrefs.SetString("autentico", "1");
            if (GUI.Button(new Rect((float) ((Screen.width / 2) - 50), (float) ((Screen.height / 2) + 50), 100f, 25f), "entre | enter"))
            {
                Application.LoadLevel(2);
            }
        }
        if (original == "3")
        {
            this.status = "conexão concluída";
            this.status2 = string.Empty;
            GUI.Label(new Rect((float) ((Screen.width / 2) - 500), (float) ((Screen.height / 2) + 20), 1000f, 25f), "terceira instalação concluída");
            PlayerPrefs.SetString("autentico", "1");
            if (GUI.Button(new Rect((float) ((Screen.width / 2) - 50), (float) ((Screen.height / 2) + 60), 100f, 25f), "entre | enter "))
            {
                Application.LoadLevel(2);
            }
        }
        // Exact string matches only; any other reply shows just the status lines.
        if ((((((((((((original == "4") || (original == "5")) || (original == "6")) || (original == "7")) || (original == "8")) || (original == "9")) || (original == "10")) || (original == "11")) || (original == "12")) || (original == "13")) || (original == "14")) || (original == "15"))
        {
            this.status = "conexão concluída";
            this.status2 = string.Empty;
            GUI.Label(new Rect((float) ((Screen.width / 2) - 500), (float) ((Screen.height / 2) + 20), 1000f, 25f), "sem instalações adicionais | invalid serial number");
            GUI.Label(new Rect((float) ((Screen.width / 2) - 500), (float) ((Screen.height / 2) + 40), 1000f, 25f), "este número serial já foi ultizado - serial number already used");
            if (GUI.Button(new Rect((float) ((Screen.width / 2) - 50), (float) ((Screen.height / 2) + 60), 100f, 25f), "voltar | back"))
            {
                Application.LoadLevel(0);
            }
        }
        if (original == "x")
        {
            this.status = "conexão concluída";
            this.status2 = string.Empty;
            GUI.Label(new Rect((float) ((Screen.width / 2) - 500), (float) ((Screen.height / 2) + 20), 1000f, 20f), "número de série inválido | Invalid serial number");
            if (GUI.Button(new Rect((float) ((Screen.width / 2) - 50), (float) ((Screen.height / 2) + 60), 100f, 25f), "voltar | back"))
            {
                Application.LoadLevel(0);
            }
        }
    }

    public virtual IEnumerator Main()
    {
        this.status = "aguardando conexão ";
        this.status2 = "É necessária uma conexão com a internet para realizar a instalação ";
        // EscapeURL encodes the serial so characters such as spaces or & cannot break the query
        // string.
        this.www = new WWW(Boo.Lang.Runtime.RuntimeServices.op_Addition("http://www.anatomy-vendor.example/software/loader/anatomiahorse.asp?sn=", WWW.EscapeURL(load1.stringToEdit)));
        // Suspends the coroutine until the download finishes; status and status2 stay on screen
        // meanwhile.
        yield return this.www;
        // Stores the whole response body unchanged, so surrounding whitespace would make it match
        // none of the branches in OnGUI.
        original = this.www.text;
        MonoBehaviour.print(original);
    }
}
