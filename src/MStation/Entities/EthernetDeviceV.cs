/*
 * Holds fourteen values as a mutable record struct: the nine EthernetDevice values plus type_name,
 * type_code, parent_type_id, parent_type_name and parent_type_code. The constructor stores each
 * argument unchecked, each property reads or overwrites its own field, and Deconstruct returns all
 * fourteen in constructor order. Equality is generated over every field, so two instances with the
 * same id but different type text are unequal.
 */
namespace MStation.Entities;

public record struct EthernetDeviceV
{
    private int _id;
    private string? _name;
    private int _type_id;
    private string? _ip;
    private int? _port;
    private int? _sort;
    private string? _settings;
    private string? _remark;
    private int _deleted;
    private string? _type_name;
    private string? _type_code;
    /// <summary>
    /// parent_type_id is nullable while type_id is not, so an instance can carry a type with no
    /// parent values. The three parent_ fields are independent, and nothing keeps them consistent
    /// with each other.
    /// </summary>
    private int? _parent_type_id;
    private string? _parent_type_name;
    private string? _parent_type_code;

    /// <summary>
    /// Parameter order puts sort before settings, unlike EthernetDevice. Because one is int? and
    /// the other string?, a swapped call with non-null values fails to compile rather than storing
    /// them in the wrong field; passing null for both compiles either way.
    /// </summary>
    public EthernetDeviceV(int id, string? name, int type_id, string? ip, int? port, int? sort, string? settings, string? remark, int deleted, string? type_name, string? type_code, int? parent_type_id, string? parent_type_name, string? parent_type_code)
    {
        this._id = id;
        this._name = name;
        this._type_id = type_id;
        this._ip = ip;
        this._port = port;
        this._sort = sort;
        this._settings = settings;
        this._remark = remark;
        this._deleted = deleted;
        this._type_name = type_name;
        this._type_code = type_code;
        this._parent_type_id = parent_type_id;
        this._parent_type_name = parent_type_name;
        this._parent_type_code = parent_type_code;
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

    public int? sort
    {
        readonly get => _sort;
        set => _sort = value;
    }

    public string? settings
    {
        readonly get => _settings;
        set => _settings = value;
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

    public string? type_name
    {
        readonly get => _type_name;
        set => _type_name = value;
    }

    public string? type_code
    {
        readonly get => _type_code;
        set => _type_code = value;
    }

    public int? parent_type_id
    {
        readonly get => _parent_type_id;
        set => _parent_type_id = value;
    }

    public string? parent_type_name
    {
        readonly get => _parent_type_name;
        set => _parent_type_name = value;
    }

    public string? parent_type_code
    {
        readonly get => _parent_type_code;
        set => _parent_type_code = value;
    }

    /// <summary>
    /// Outputs follow constructor order, so var (id, name, type_id, ip, port, sort, settings, ...)
    /// = view binds sort sixth and settings seventh.
    /// </summary>
    public readonly void Deconstruct(out int id, out string? name, out int type_id, out string? ip, out int? port, out int? sort, out string? settings, out string? remark, out int deleted, out string? type_name, out string? type_code, out int? parent_type_id, out string? parent_type_name, out string? parent_type_code)
    {
        id = this.id;
        name = this.name;
        type_id = this.type_id;
        ip = this.ip;
        port = this.port;
        sort = this.sort;
        settings = this.settings;
        remark = this.remark;
        deleted = this.deleted;
        type_name = this.type_name;
        type_code = this.type_code;
        parent_type_id = this.parent_type_id;
        parent_type_name = this.parent_type_name;
        parent_type_code = this.parent_type_code;
    }
}
