using UnityEngine;

// La clase Notification son unas "cartas" especiales que se usan de forma interna
public class Notification {
    // Quien creó la notificación
    public Component sender; // Objeto que creo la notificacion
    public string name; // Identificador de la carta, es un string
    public object data; // Variable para mandar objetos, puede ser cualquier cosa

    // Para crear una carta con nombre sencillo y sin datos
    public Notification(Component aSender, string aName) {
        sender = aSender;
        name = aName;
        // With this constructor data stays null, so receivers must check data before using it.
        data = null;
    }
    // Para crear una carta con datos
    public Notification(Component aSender, string aName, object aData) {
        sender = aSender;
        name = aName;
        data = aData;
    }
}
