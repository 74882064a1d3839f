/*
 * Holds thirteen values as a mutable record struct: the constructor stores each argument in its
 * private field, each property reads or overwrites that field, and Deconstruct returns all
 * thirteen in constructor order. Equality and hashing are generated over every field, so two
 * instances with the same numbers and equal strings compare equal. Only id and parent_id are
 * non-nullable, so default(DictionaryV) has both at zero and everything else null.
 */
namespace MStation.Entities;

public record struct DictionaryV
{
    private long _id;
    private long _parent_id;
    private string? _name;
    private string? _model;
    private string? _code;
    private long? _sort;
    private string? _remark;
    private string? _display_name;
    private string? _full_sort;
    private long? _p_id;
    private string? _p_name;
    private string? _p_code;
    private long? _pp_id;

    /// <summary>
    /// Nothing is validated: null strings, zero ids or negative sort values are stored exactly as
    /// given.
    /// </summary>
    public DictionaryV(long id, long parent_id, string? name, string? model, string? code, long? sort, string? remark, string? display_name, string? full_sort, long? p_id, string? p_name, string? p_code, long? pp_id)
    {
        this._id = id;
        this._parent_id = parent_id;
        this._name = name;
        this._model = model;
        this._code = code;
        this._sort = sort;
        this._remark = remark;
        this._display_name = display_name;
        this._full_sort = full_sort;
        this._p_id = p_id;
        this._p_name = p_name;
        this._p_code = p_code;
        this._pp_id = pp_id;
    }

    public long id
    {
        // Getters are readonly so they can be read on readonly or in-parameter instances without a
        // defensive copy. A setter changes only the instance it is called on, so a copy taken from
        // a collection or method result stays separate from the original.
        readonly get => _id;
        set => _id = value;
    }

    public long parent_id
    {
        readonly get => _parent_id;
        set => _parent_id = value;
    }

    public string? name
    {
        readonly get => _name;
        set => _name = value;
    }

    public string? model
    {
        readonly get => _model;
        set => _model = value;
    }

    public string? code
    {
        readonly get => _code;
        set => _code = value;
    }

    public long? sort
    {
        readonly get => _sort;
        set => _sort = value;
    }

    public string? remark
    {
        readonly get => _remark;
        set => _remark = value;
    }

    public string? display_name
    {
        readonly get => _display_name;
        set => _display_name = value;
    }

    public string? full_sort
    {
        readonly get => _full_sort;
        set => _full_sort = value;
    }

    public long? p_id
    {
        readonly get => _p_id;
        set => _p_id = value;
    }

    public string? p_name
    {
        readonly get => _p_name;
        set => _p_name = value;
    }

    public string? p_code
    {
        readonly get => _p_code;
        set => _p_code = value;
    }

    public long? pp_id
    {
        readonly get => _pp_id;
        set => _pp_id = value;
    }

    /// <summary>
    /// Enables positional syntax such as var (id, parent_id, name, ...) = row; the out parameters
    /// follow constructor order, so tuple positions match constructor arguments.
    /// </summary>
    public readonly void Deconstruct(out long id, out long parent_id, out string? name, out string? model, out string? code, out long? sort, out string? remark, out string? display_name, out string? full_sort, out long? p_id, out string? p_name, out string? p_code, out long? pp_id)
    {
        id = this.id;
        parent_id = this.parent_id;
        name = this.name;
        model = this.model;
        code = this.code;
        sort = this.sort;
        remark = this.remark;
        display_name = this.display_name;
        full_sort = this.full_sort;
        p_id = this.p_id;
        p_name = this.p_name;
        p_code = this.p_code;
        pp_id = this.pp_id;
    }
}
