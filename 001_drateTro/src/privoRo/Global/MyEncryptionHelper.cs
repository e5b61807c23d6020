using Newtonsoft.Json;
using System;
using System.Security.Cryptography;
using System.Text;

namespace privoRo.Global
{
  /// <summary>
  /// Kann zum verschlüsseln von Daten verwendet werden (z.B. Mandantendaten und Kennwörter).
  /// 
  /// Die 1. Stufe der Verschlüsselung ist ein passwortbasierter Key (PBKDF2 über an sich unbekannte Daten).
  /// Die benötigten Daten befinden sich dann in einem "Umschlag", aus dem die Rohdaten erst zu extrahieren sind,
  /// indem bestimmte Daten aus dem Umschlag mit dem Key gemischt/entschlüsselt werden.
  /// 
  /// 
  /// Version}:{Base64(salt16)}:{Base64(nonce12)}:{Base64(tag16)}:{Base64(ciphertext)}
  /// </summary>
  public static class MyEncryptionHelper
  {
    // =============================================================================== Definition der Umschlag-Infos

    // ================================ Version
    private const byte EncryptionVersion1 = 1;

    // ================================ Parameter für die 3 verwendeten "Schlüssel"
    private const int Pbkdf2Iterations = 100000;

    /// <summary>
    /// eine eindeutige (Zufalls-) Information, um daraus einen Schlüssel zu bilden
    /// </summary>
    private const int SaltSize = 16;

    /// <summary>
    /// die Info, um den Key Start-Key unkenntlich zu machen
    /// </summary>
    private const int NonceSize = 12;

    /// <summary>
    /// die Information, um zu überprüfen ... unbekannt
    /// </summary>
    private const int TagSize = 16;

    /// <summary>
    /// die Länge des Schlüssels (passend zum Start-Key Machine Liz)
    /// </summary>
    private const int KeySize = 32;



    // =============================================================================== Meldungen

    public const string MeldungErfolg = "Die Mandantendaten wurden erfolgreich geladen. Sie können jetzt mit der Bearbeitung beginnen.";
    /// <summary>
    /// These are user messages shown to the user, not used by the encryption code itself.
    /// </summary>
    public const string MeldungFehler = "Die Mandantendaten konnten nicht geladen werden. Bitte kontaktieren Sie den Support.";



    // =============================================================================== Stufe 1 - Verschlüsselung


    /// <summary>
    /// 1. Stufe der Verschlüsselung der Mandantendaten:
    /// Hiermit wird ein beliebiges Objekt (T) in einen Umschlag verpackt.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="source"></param>
    /// <param name="password"></param>
    /// <returns></returns>
    public static string EncryptStufe1<T>(T source, string password)
    {
      // The object is encrypted as JSON encoded in UTF-16, so decryption must use Encoding.Unicode
      // as well.
      var json = JsonConvert.SerializeObject(source);
      byte[] plaintext = Encoding.Unicode.GetBytes(json);

      // =============================================================================================
      // =============================================================================================   Erzeugen der benötigten Schlüssel (in deren Form)
      // =============================================================================================

      // =========================================================================================================  Key aus Passwort (zZ DataAccess.VerschluesselungStufe1)
      byte[] salt = new byte[SaltSize];
      // A fresh random salt and nonce are used on every call. Reusing a nonce with the same key
      // would break AES-GCM.
      byte[] nonce = new byte[NonceSize];

      using (var rng = RandomNumberGenerator.Create())
      {
        rng.GetBytes(salt);
        rng.GetBytes(nonce);
      }

      byte[] key;
      // The password is read as UTF-8, but the payload is read as UTF-16. Changing the iteration
      // count or hash makes existing envelopes unreadable.
      using (var pbkdf2 = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), salt, Pbkdf2Iterations, HashAlgorithmName.SHA256))
      {
        key = pbkdf2.GetBytes(KeySize);
      }



      // =========================================================================================================  Tag (zZ 16 Stellen)
      byte[] tag = new byte[TagSize];
      // GCM produces ciphertext of exactly the plaintext length; the 16-byte tag is returned
      // separately.
      byte[] ciphertext = new byte[plaintext.Length];

      // =============================================================================================
      // =============================================================================================   Verschlüsselung bewirken
      // =============================================================================================
      using (var aesGcm = new AesGcm(key, tag.Length))
      {
        // Encrypt fills both ciphertext and tag; both are needed for decryption.
        aesGcm.Encrypt(nonce, plaintext, ciphertext, tag);

        // The format is "v1:salt:nonce:tag:ciphertext". Base64 never contains ':', so Split yields
        // exactly five parts.
        var envelope =
            $"v{EncryptionVersion1}:" +
            $"{Convert.ToBase64String(salt)}:" +
            $"{Convert.ToBase64String(nonce)}:" +
            $"{Convert.ToBase64String(tag)}:" +
            $"{Convert.ToBase64String(ciphertext)}";

        return envelope;
      }
    }




    // =============================================================================== Entschlüsselung Stufe 1


    /// <summary>
    /// Die 1. Stufe im Entschlüsseln der Mandantendaten:
    /// Hiermit wird ein in einen Umschlag verpacktes beliebiges Objekt (T) wieder "ausgepackt".
    /// </summary>
    public static T DecryptStufe1<T>(string envelope, string password)
    {
      // Missing envelopes or unknown versions return default(T) instead of throwing.
      if (string.IsNullOrWhiteSpace(envelope) || !envelope.StartsWith($"v{EncryptionVersion1}:"))
        return default;

      // [Stufe1 ~Salt) :nonce :tag : ciphertext]
      var parts = envelope.Split(':');
      // Any other part count is treated as damaged and returns default.
      if (parts.Length != 5)
        return default;

      // sind die Bestandteile des Umschlags (4 Schachteln und der Stufe1 Versions-Marker (im Moment ist ja nur dieser verwendet)
      var salt = Convert.FromBase64String(parts[1]);            // Schachtel (Umschlag) ganz außen  Key Start-Key Machine Lic
      // Malformed Base64 in any part makes FromBase64String throw; it is not caught here.
      var nonce = Convert.FromBase64String(parts[2]);           // auch Schachtel  (zZ unbekannt zur Verdunkelung des errechenten Schlüssels
      var tag = Convert.FromBase64String(parts[3]);             // auch Schachtel (zum überprüfen ...? welches Passwort richtig ist?
      var ciphertext = Convert.FromBase64String(parts[4]);      // der Inhalt, der aus den Schachteln zu holen ist


      // Key Start-Key Machine Lic
      byte[] key = new byte[KeySize];
      // Ergebnis ist dann der Key, um den Inhalt (ciphertext) des Umschlags (envelope) zu entschlüsseln.
      using (var pbkdf2 = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), salt, Pbkdf2Iterations, HashAlgorithmName.SHA256))
      {
        // The salt stored in the envelope reproduces the same key when the password is the same.
        key = pbkdf2.GetBytes(KeySize);
      }


      // Bereich für die Entschlüsselung
      byte[] plaintext = new byte[ciphertext.Length];

      // ========================   DIE Entschlüsselung wird hier bewirkt.
      using (var aesGcm = new AesGcm(key, tag.Length))
      {
        // A wrong password or altered data makes the tag check fail, and Decrypt throws instead of
        // returning default.
        aesGcm.Decrypt(nonce, ciphertext, tag, plaintext);

        // Zurückgeben des unverpackten  Objektes oder der Text-Meldung
        var json = Encoding.Unicode.GetString(plaintext);

        // The plaintext was JSON-encoded in UTF-16, matching the encryption side.
        return JsonConvert.DeserializeObject<T>(json);
      }
    }
  }
}
