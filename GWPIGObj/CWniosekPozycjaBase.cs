namespace GWPIGObj
{
    /// <summary>
    /// PARENT is XmlIgnore, so after XML deserialization it stays null until code assigns it.
    /// </summary>
    public class CWniosekPozycjaBase // to klasa bazowa rekordu w tabeli składowej obiektu CWniosek
    {
        // wskaźnik na rekord dominujący - rekord w tabeli obiektu CWniosek wskazuje na wniosek taki przypisano mu pole Parent (jeżeli jest w jakims wniosku)
        [System.Xml.Serialization.XmlIgnore]	// pole nie będzie serializowane - tutaj w XML oraz w BAZIE DANYCH - czyli MapField
        public CWniosek PARENT;
    }
}
