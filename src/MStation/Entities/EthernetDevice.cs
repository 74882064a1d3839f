/*
 * Holds nine values for one device entry as a mutable record struct: the constructor stores each
 * argument, the properties read and replace those fields, and Deconstruct returns them in
 * constructor order. Equality and hashing are generated over all nine fields, so equal ids alone
 * do not make two instances equal.
 */
namespace MStation.Entities;

public record struct EthernetDevice
{
    private int _id;
    private string? _name;
    private int _type_id;
    private string? _ip;
    private int? _port;
    private string? _settings;
    private int? _sort;
    private string? _remark;
    /// <summary>
    /// deleted is a plain int rather than a bool, so readers compare numbers. port and sort are
    /// nullable and may be absent, while id, type_id and deleted default to zero.
    /// </summary>
    private int _deleted;

    public EthernetDevice(int id, string? name, int type_id, string? ip, int? port, string? settings, int? sort, string? remark, int deleted)
    {
        this._id = id;
        this._name = name;
        this._type_id = type_id;
        this._ip = ip;
        this._port = port;
        this._settings = settings;
        this._sort = sort;
        this._remark = remark;
        this._deleted = deleted;
    }

    public int id
    {
        readonly get => _id;
        set => _id = value;
    }

    public string? name
    {
        readonly get => _name;
        set => _name = value;
    }

    public int type_id
    {
        readonly get => _type_id;
        set => _type_id = value;
    }

    public string? ip
    {
        readonly get => _ip;
        set => _ip = value;
    }

    public int? port
    {
        readonly get => _port;
        set => _port = value;
    }

    public string? settings
    {
        readonly get => _settings;
        set => _settings = value;
    }

    public int? sort
    {
        readonly get => _sort;
        set => _sort = value;
    }

    public string? remark
    {
        readonly get => _remark;
        set => _remark = value;
    }

    public int deleted
    {
        readonly get => _deleted;
        set => _deleted = value;
    }

    /// <summary>
    /// The order is id, name, type_id, ip, port, settings, sort, remark, deleted. EthernetDeviceV
    /// puts sort before settings, so positional code cannot be reused between the two unchanged.
    /// </summary>
    public readonly void Deconstruct(out int id, out string? name, out int type_id, out string? ip, out int? port, out string? settings, out int? sort, out string? remark, out int deleted)
    {
        id = this.id;
        name = this.name;
        type_id = this.type_id;
        ip = this.ip;
        port = this.port;
        settings = this.settings;
        sort = this.sort;
        remark = this.remark;
        deleted = this.deleted;
    }
}
