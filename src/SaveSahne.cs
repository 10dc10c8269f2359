using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.UI;

/// <summary>
/// OYUNUN KAYIT YÖNTEMİ
/// </summary>
public class SaveSahne
{
    //aşağıdaki değişkenlerde diğerlerinden farklı olarak serializable olamayan direk kendi nesnelerinde bulunanları çekemediğimiz için kendi objelerimizi oluşururuk
    public List<ulusdata> uluslar_data = new List<ulusdata>();
    /// <summary>
    /// All lists start empty, never null, so a category with no entries still has a list that can
    /// be filled or looped over without a null check.
    /// </summary>
    public List<bolgedata> bolgeler_data = new List<bolgedata>();
    public List<diplomasidata> diplomasi_data = new List<diplomasidata>();
    public List<diplomasipuandata> diplomasi_puan_data = new List<diplomasipuandata>();
    public List<diplo_data> diplo_data_ = new List<diplo_data>();
    public List<seferdata> sefer_data = new List<seferdata>();
    public List<digerdata> diger_data = new List<digerdata>();
    public List<ateskesdata> ateskes_data = new List<ateskesdata>();
    public List<birlikdata> birlik_data = new List<birlikdata>();
}
